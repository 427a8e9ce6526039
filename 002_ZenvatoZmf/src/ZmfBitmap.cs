/*
 * Shows video frames from the engine in WPF WriteableBitmaps. Every instance with a non-empty
 * render id sits in a shared static list. The first instance registers one native render callback
 * and a CompositionTarget.Rendering handler, and removing the last instance unregisters both.
 * Frames arrive on the engine's thread and are either converted straight into an existing back
 * buffer or staged as raw I420 bytes. A dirty flag then hands each frame to the UI thread, which
 * creates or resizes the bitmap, calls the resize or rotate handler and marks the bitmap changed.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Runtime.InteropServices;

namespace Zenvato.Zmf
{
    public class ZmfBitmap : IDisposable
    {

        #region Delegate
        public delegate void ResizeHandler(string renderId, ImageSource srouce, int width, int height, int angle);

        public delegate void RotateHandler(string renderId, ImageSource srouce, int width, int height, int angle);
        #endregion

        #region Method

        public ZmfBitmap(string renderId, ResizeHandler resize, RotateHandler rotate)
        {
            resize_ = resize;
            rotate_ = rotate;
            this.RenderId = renderId;
        }
        #endregion
        #region Static
        private static List<ZmfBitmap> _bitmaps = new List<ZmfBitmap>();
        /// <summary>
        /// Held in a static readonly field so the delegate stays reachable while native code holds
        /// it.
        /// </summary>
        private static readonly ZmfVideo.RenderCallback _callback = new ZmfVideo.RenderCallback(fnRenderCallback);
        /// <summary>
        /// The handle's pointer serves as the user key both when adding and when removing the
        /// native callback, so both calls use the same value.
        /// </summary>
        private static readonly GCHandle _gch = GCHandle.Alloc(_callback, GCHandleType.Weak);
        private static TimeSpan _lastRenderTime;
        /// <summary>
        /// Runs on the engine's thread for every frame. Width and height are read through pointers
        /// to native ints, and each listed bitmap is offered the frame but keeps it only if its
        /// render id matches. It returns 1 whether or not any bitmap took the frame.
        /// </summary>
        private static int fnRenderCallback(IntPtr pUser, string renderId, ZmfVideo.VideoSourceType sourceType, int iAngle, int iMirror, IntPtr iWidth, IntPtr iHeight, IntPtr buf, UInt32 timeStamp)
        {
            if (_bitmaps.Count == 0 || buf == System.IntPtr.Zero || iWidth == System.IntPtr.Zero || iHeight == System.IntPtr.Zero)
                return 1;

            int width = Marshal.ReadInt32(iWidth);
            int height = Marshal.ReadInt32(iHeight);

            lock (_bitmaps)
            {
                foreach (var _bp in _bitmaps)
                    _bp.OnCallback(renderId, iAngle, iMirror, width, height, buf);
            }
            return 1;
        }

        private static void RemoveBitmap(ZmfBitmap bp)
        {
            int count;
            lock (_bitmaps)
            {
                if (!_bitmaps.Remove(bp))
                    return;
                count = _bitmaps.Count;
            }

            // Only when the last bitmap leaves are the Rendering handler and the native callback
            // removed; the count is taken inside the lock, and the unregistering happens outside
            // it.
            if (count == 0)
            {
                CompositionTarget.Rendering -= OnRendering;
                ZmfVideo.RenderRemoveCallback(GCHandle.ToIntPtr(_gch));
            }
        }
        private static void AddBitmap(ZmfBitmap bp)
        {
            int count = 0;
            lock (_bitmaps)
            {
                _bitmaps.Add(bp);
                count = _bitmaps.Count;
            }

            // Registration happens once, when the list goes from empty to one entry.
            if (count == 1)
            {
                ZmfVideo.RenderAddCallback(GCHandle.ToIntPtr(_gch), _callback);
                CompositionTarget.Rendering += OnRendering;
            }
        }

        private static void OnRendering(object sender, EventArgs e)
        {
            RenderingEventArgs renderArgs = (RenderingEventArgs)e;
            // Rendering can fire more than once for the same frame, so comparing RenderingTime
            // skips the repeats.
            if (_bitmaps.Count == 0 || _lastRenderTime == renderArgs.RenderingTime)
                return;

            _lastRenderTime = renderArgs.RenderingTime;

            ZmfBitmap[] ta;
            lock (_bitmaps)
            {
                // A copy is taken so that each bitmap's OnRendering runs without holding the list
                // lock, which the render callback also takes.
                ta = _bitmaps.ToArray();
            }

            foreach (var _bp in ta)
                _bp.OnRendering();
        }
        #endregion
        #region Members
        private string renderId_;
        private ResizeHandler resize_;
        private RotateHandler rotate_;
        /// <summary>
        /// Size of the current bitmap; it stays at zero until the first frame is shown, which
        /// forces the first resize.
        /// </summary>
        private Int32Rect rect_ = new Int32Rect(0, 0, 0, 0);

        private int width_;
        private int height_;
        private int angle_;

        private IntPtr backBuffer_;
        private int backBufferStride_;

        private bool dirty_;
        private byte[] i420Buf_;

        private WriteableBitmap bitmap_;
        private int lastAngle_;

        #endregion

        #region P

        public string RenderId
        {
            get { return renderId_; }
            set
            {
                // Setting the same id does nothing. A null or empty id removes this instance from
                // rendering, and any other id adds it.
                if (value == renderId_)
                    return;
                bool wasListed = renderId_ != null && renderId_.Length != 0;
                lock (this)
                {
                    renderId_ = value;
                }

                if (value == null || value.Length == 0)
                {
                    RemoveBitmap(this);
                    return;
                }
                if (!wasListed)
                    AddBitmap(this);
            }
        }
        #endregion

        #region Dispose
        public void Dispose()
        {
            // Clearing the render id detaches this instance from the shared list before its
            // buffers are dropped.
            RenderId = null;

            lock (this){
                dirty_ = false;
                rotate_ = null;
                backBuffer_ = System.IntPtr.Zero;
                bitmap_ = null;
                i420Buf_ = null;
                resize_ = null;
            }
        }

        ~ZmfBitmap()
        {
            Dispose();
        }
        #endregion

        #region Callback

        private void OnCallback(string renderId, int iAngle, int iMirror, int width, int height, IntPtr buf)
        {
            lock (this)
            {
                // Frames for other render ids are ignored.
                if (renderId != renderId_)
                    return;

                // When the bitmap already matches the frame size, the frame is converted from I420
                // straight into the back buffer, here on the engine's thread.
                if (backBuffer_ != System.IntPtr.Zero && rect_.Width == width && rect_.Height == height)
                {
                    ZmfVideo.ImageFromI420(backBuffer_, ZmfVideo.PixelFormat.ARGB, backBufferStride_, buf, width, height);
                }
                else
                {
                    width_ = width;
                    height_ = height;

                    // An I420 frame holds width*height luma bytes plus two quarter-size chroma
                    // planes, 1.5 bytes per pixel, so 640x480 gives 460800 bytes. The buffer only
                    // ever grows.
                    int bufLen = width * height * 3 / 2;
                    if (i420Buf_ == null || i420Buf_.Length < bufLen)
                        i420Buf_ = new byte[bufLen];
                    Marshal.Copy(buf, i420Buf_, 0, bufLen);
                }

                angle_ = iAngle;
                dirty_ = true;
            }
        }

        private void OnRendering()
        {
            lock (this)
            {
                if (!dirty_ || resize_ == null || renderId_ == null || renderId_.Length == 0)
                    return;
                dirty_ = false;

                // A new size, or no bitmap yet, means a new Bgra32 bitmap. The resize handler
                // receives it, then the staged frame is converted into its back buffer and the
                // staging array is released.
                if (backBuffer_ == System.IntPtr.Zero || width_ != rect_.Width || height_ != rect_.Height)
                { // backBuffer changed
                    bitmap_ = new WriteableBitmap(width_, height_, 72, 72, PixelFormats.Bgra32, null);
                    resize_(renderId_, bitmap_, width_, height_, angle_);
                    rect_.Width = width_;
                    rect_.Height = height_;

                    lastAngle_ = angle_;

                    backBuffer_ = bitmap_.BackBuffer;
                    backBufferStride_ = bitmap_.BackBufferStride;
                    ZmfVideo.ImageFromI420(backBuffer_, ZmfVideo.PixelFormat.ARGB, backBufferStride_, i420Buf_, width_, height_);
                    i420Buf_ = null;
                }
                else if (rotate_ != null && lastAngle_ != angle_)
                {
                    // Same size but a new angle only calls the rotate handler with the existing
                    // bitmap.
                    lastAngle_ = angle_;
                    rotate_(renderId_, bitmap_, width_, height_, lastAngle_);
                }

                // Lock, AddDirtyRect and Unlock tell WPF that the whole frame area changed, so it
                // picks up the new back buffer contents.
                bitmap_.Lock();
                bitmap_.AddDirtyRect(rect_);
                bitmap_.Unlock();
            }
        }
        #endregion
    }
}
