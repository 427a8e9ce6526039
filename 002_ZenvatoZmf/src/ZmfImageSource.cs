using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace Zenvato.Zmf
{
    /// <summary>
    /// A WPF D3DImage that shows frames from the native zmf library. It registers itself with the
    /// library through the pointer of a GCHandle. On each WPF render pass it fetches a Direct3D 9
    /// surface, sets it as the back buffer and marks it dirty.
    /// </summary>
    public class ZmfImageSource : D3DImage, IDisposable
    {
        private int _width;
        private int _height;
        /// <summary>
        /// Native render handle returned by D3DSurfaceStart. It is nonzero only between RenderStart
        /// and RenderStop, and OnRendering does nothing while it is zero.
        /// </summary>
        private IntPtr _handle;
        /// <summary>
        /// The last surface pointer given to SetBackBuffer, kept so OnRendering can tell when the
        /// surface changes to or from zero.
        /// </summary>
        private IntPtr _scene;
        /// <summary>
        /// A countdown in distinct render frames during which D3DGetSurface is skipped. It is set
        /// to 120 when the front buffer is lost and to 60 after a failed fetch.
        /// </summary>
        private int _rendering;
        /// <summary>
        /// A weak handle to this instance, so it does not keep the object alive. Its IntPtr is the
        /// identity passed as the window argument to every native call and compared in Equals.
        /// </summary>
        private GCHandle _gch;
        private TimeSpan _lastRenderTime; //record render frame time, avoide more than once render in the same frame duplicated

        [DllImport("zmf.dll", EntryPoint = "Zmf_D3DSurfaceStart", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr D3DSurfaceStart(IntPtr parent, ZmfVideo.RenderType enRenderType);

        [DllImport("zmf.dll", EntryPoint = "Zmf_D3DSurfaceAdd", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int D3DSurfaceAdd(IntPtr pWnd, string renderId, int iOrder, ZmfVideo.RenderMode enMode);

        [DllImport("zmf.dll", EntryPoint = "Zmf_D3DGetSurface", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr D3DGetSurface(IntPtr handle, ref int width, ref int height);

        [DllImport("zmf.dll", EntryPoint = "Zmf_D3DRenderSurface", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int D3DRenderSurface(IntPtr handle);

        /// <summary>
        /// Returns 0 after starting and -1 if already started. If the native start returns a zero
        /// handle it throws, and no Rendering subscription is made.
        /// </summary>
        internal int RenderStart(ZmfVideo.RenderType enRenderType)
        {
            if (_handle == IntPtr.Zero)
            {
                _handle = D3DSurfaceStart(GCHandle.ToIntPtr(_gch), enRenderType);
                if (_handle != IntPtr.Zero)
                {
                    CompositionTarget.Rendering += OnRendering;
                }
                else
                {
                    throw new Exception("D3DSurfaceStart failed");
                }
                return 0;
            }

            return -1;
        }

        internal int RenderStop()
        {
            if (_handle != IntPtr.Zero)
            {

                // Unsubscribing and zeroing the handle before the native stop keeps OnRendering
                // from calling into a stopped renderer.
                CompositionTarget.Rendering -= OnRendering;
                _handle = IntPtr.Zero;
                int ret = ZmfVideo.RenderStop(GCHandle.ToIntPtr(_gch));
                // Clears the back buffer under Lock so WPF no longer points at a surface from the
                // stopped renderer.
                Lock();
                SetBackBuffer(D3DResourceType.IDirect3DSurface9, IntPtr.Zero);
                Unlock();

                return ret;
            }

            return 0;
        }

        /// <summary>
        /// The wrappers from here on each pass this instance's GCHandle pointer to the native
        /// library and return its int result unchanged.
        /// </summary>
        internal int RenderAdd(string renderId, int iOrder, ZmfVideo.RenderMode enMode)
        {
            return D3DSurfaceAdd(GCHandle.ToIntPtr(_gch), renderId, iOrder, enMode);
        }

        internal int RenderReplace(string oldRenderId, string newRenderId)
        {
            return ZmfVideo.RenderReplace(GCHandle.ToIntPtr(_gch), oldRenderId, newRenderId);
        }

        internal int RenderRemove(string renderId)
        {
            return ZmfVideo.RenderRemove(GCHandle.ToIntPtr(_gch), renderId);
        }

        internal int RenderRemoveAll()
        {
            return ZmfVideo.RenderRemoveAll(GCHandle.ToIntPtr(_gch));
        }

        internal int RenderMove(string renderId, float fLeft, float fTop, float fRight, float fBottom)
        {
            return ZmfVideo.RenderMove(GCHandle.ToIntPtr(_gch), renderId, fLeft, fTop, fRight, fBottom);
        }

        internal int RenderMirror(string renderId, ZmfVideo.MirrorType enType)
        {
            return ZmfVideo.RenderMirror(GCHandle.ToIntPtr(_gch), renderId, enType);
        }

        internal int RenderFreeze(string renderId, bool eEnable)
        {
            return ZmfVideo.RenderFreeze(GCHandle.ToIntPtr(_gch), renderId, eEnable);
        }

        internal int RenderRotate(ZmfVideo.RotationAngle enAngle)
        {
            return ZmfVideo.RenderRotate(GCHandle.ToIntPtr(_gch), enAngle);
        }

        internal int RenderEffect(string renderId, ZmfVideo.RenderEffectType enEffectType, string strJson)
        {
            return ZmfVideo.RenderEffect(GCHandle.ToIntPtr(_gch), renderId, enEffectType, strJson);
        }
        
        internal int RenderGetLocation(string renderId, float[] location)
        {
            return ZmfVideo.RenderGetLocation(GCHandle.ToIntPtr(_gch), renderId, location);
        }




        public ZmfImageSource(int pixelWidth, int pixelHeight,ZmfVideo.RenderType enRenderType) : this(pixelWidth, pixelHeight) { }

        public ZmfImageSource(ZmfVideo.RenderType enRenderType) : this(0, 0) { }

        public ZmfImageSource(int pixelWidth, int pixelHeight) : base()
        {
            _width = pixelWidth;
            _height = pixelHeight;
            _handle = IntPtr.Zero;
            _gch = GCHandle.Alloc(this, GCHandleType.Weak);
            _scene = IntPtr.Zero;
            _rendering = 0;

            this.IsFrontBufferAvailableChanged += OnIsFrontBufferAvailableChanged;
        }

        public ZmfImageSource() : this(0, 0) { }

        /// <summary>
        /// Returns early when the size is unchanged. Otherwise it clears the back buffer and stores
        /// the new size. OnRendering uses that size as the starting width and height, which
        /// D3DGetSurface may overwrite through its ref arguments.
        /// </summary>
        public void Reisze(int pixelWidth, int pixelHeight)
        {
            if (_width == pixelWidth && _height == pixelHeight)
            {
                return;
            }

            Lock();
            SetBackBuffer(D3DResourceType.IDirect3DSurface9, IntPtr.Zero);
            Unlock();

            _width = pixelWidth;
            _height = pixelHeight;
        }

        /// <summary>
        /// True when pWnd is the same pointer this instance passes to native calls.
        /// </summary>
        public bool Equals(IntPtr pWnd)
        {
            return pWnd == GCHandle.ToIntPtr(_gch);
        }

        public void Dispose()
        {
            // The IsAllocated check makes a second call return at once. Errors from the native
            // teardown below are swallowed so the handle is still freed.
            if (!_gch.IsAllocated)
            {
                return;
            }

            try
            {
                RenderRemoveAll();
                RenderStop();
            }
            catch (Exception)
            {
            }

            _gch.Free();
            GC.SuppressFinalize(this);
        }

        ~ZmfImageSource()
        {
            Dispose();
        }

        /// <summary>
        /// Losing the front buffer pauses surface fetches for 120 frames. Regaining it clears the
        /// countdown, so the next frame fetches at once.
        /// </summary>
        private void OnIsFrontBufferAvailableChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!this.IsFrontBufferAvailable)
            {
                _rendering = 120;
                Trace.WriteLine("ZmfImageSource IsFrontBufferAvailable failed delay: " + _rendering);
            }
            else
            {
                _rendering = 0;
                Trace.WriteLine("ZmfImageSource IsFrontBufferAvailable Restore");
            }
        }

        private void OnRendering(object sender, EventArgs e)
        {
            try
            {
                var re = (RenderingEventArgs)e;
                // Rendering can be raised more than once for the same frame. Comparing
                // RenderingTime skips the repeats, and also skips all work while no native handle
                // exists.
                if (_handle != IntPtr.Zero && _lastRenderTime != re.RenderingTime)
                {
                    int width = _width;
                    int height = _height;
                    var scene = IntPtr.Zero;
                    _lastRenderTime = re.RenderingTime;
                    
                    // Example: after a failed fetch _rendering is 60. The next 60 distinct frames
                    // only decrement it to 0, and the fetch resumes on the 61st.
                    if (_rendering <= 0)
                    {
                        scene = D3DGetSurface(_handle, ref width, ref height);
                        if (scene == IntPtr.Zero)
                        {
                            _rendering = 60;
                            Trace.WriteLine("ZmfImageSource GetSurface failed delay: " + _rendering);
                        }
                    }
                    else
                    {
                        _rendering--;
                    }

                    // During a countdown scene stays zero. If _scene was still nonzero, this
                    // branch runs once to clear the back buffer, and is then skipped while both
                    // are zero.
                    if (scene != IntPtr.Zero || _scene != scene) //save render when got valid surface or cleared formly 
                    {
                        _scene = scene;
                        Lock();
                        SetBackBuffer(D3DResourceType.IDirect3DSurface9, scene);

                        // The frame is marked dirty only after the native render succeeds with a
                        // non-negative result. The dirty rectangle uses the width and height
                        // reported by the fetch.
                        if (scene != IntPtr.Zero && D3DRenderSurface(_handle) >= 0)
                        {
                            AddDirtyRect(new Int32Rect(0, 0, width, height));
                        }

                        Unlock();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged rather than rethrown, so one bad frame does not escape the
                // Rendering event and the next frame still runs.
                Trace.WriteLine(ex.StackTrace.ToString());
            }
        }
    }
}
