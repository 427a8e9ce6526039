/*
 * Exposes a native video library to .NET as static P/Invoke entry points on ZmfVideo, plus managed
 * wrappers that convert ints to enums, decode device names and route calls for windows or image
 * sources. Event delivery starts in one of the two Initialize overloads. They store the caller's
 * handler in static fields and register the shared _callback delegate with the native side. Native
 * events then arrive in _Callback, which copies and decodes the JSON payload and forwards it
 * through the stored handler. Device lookup runs as a count call followed by per-index name calls.
 * Terminate releases the native side and clears the stored handlers so Initialize can run again.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;

namespace Zenvato.Zmf
{
    public class ZmfVideo
    {
        /// <summary>
        /// Passed by value into the conversion functions, so the numeric values cross the native
        /// boundary and must not be renumbered.
        /// </summary>
        public enum PixelFormat
        {
            I420 = 1,
            IYUV = 2,
            RGB24 = 3,
            ABGR = 4,
            ARGB = 5,
            ARGB4444 = 6,
            RGB565 = 7,
            ARGB1555 = 8,
            YUY2 = 9,
            YV12 = 10,
            UYVY = 11,
            MJPG = 12,
            NV21 = 13,
            NV12 = 14,
            BGRA = 15
        }

        /// <summary>
        /// Returned by CaptureGetOrient as a plain int and accepted by CaptureFace, which casts an
        /// int straight to this type.
        /// </summary>
        public enum FaceType
        {
            Unknown = 0,
            Front = 1,
            Back = 2,
        }

        /// <summary>
        /// Values are degrees. The int overloads cast directly, so 90 becomes Angle90, while an int
        /// like 45 passes through as an undefined enum value.
        /// </summary>
        public enum RotationAngle
        {
            Angle0 = 0,
            Angle90 = 90,
            Angle180 = 180,
            Angle270 = 270,
        }

        /// <summary>
        /// Auto is the absence of flags. Horizontal | Vertical gives 3, which flips both axes.
        /// </summary>
        [Flags]
        public enum MirrorType
        {
            Auto = 0,
            Horizontal = 1,
            Vertical = 2,
        }

        /// <summary>
        /// Bits combine, so SmartExposure | FaceEnhance is 9, and the JSON string given to
        /// CaptureEffect travels with the combined value.
        /// </summary>
        [Flags]
        public enum CaptureEffectType
        {
            None = 0,

            SmartExposure = 1,               // 智能曝光
            GammaCorrection = 2,             // Gamma校正
            ContrastEnhance = 4,             // 对比度增强
            FaceEnhance = 8,                 // 人脸图像增强
            VirtualBacklot = 16,             // 虚拟背景

            /// <summary>
            /// Capture-option bits start at 0x0100, kept apart from the image effect bits 1 to 16,
            /// so both kinds can share one value.
            /// </summary>
            [Obsolete("Use ScreenCaptureOptions or WindowCaptureOptions")]
            DesktopCaptureMouse = 0x0100,    // 桌面共享中是否抓取鼠标指针
            ScreenCaptureOptions = 0x0200,   // 使用 ScreenCaptureOptions 指定的选项
            WindowCaptureOptions = 0x0400,   // 使用 WindowCaptureOptions 指定的选项
        }

        /// <summary>
        /// Blur | Magnifier gives 5. Value 2 is not defined here.
        /// </summary>
        [Flags]
        public enum RenderEffectType
        {
            None = 0,
            Blur = 1,
            Magnifier = 4,
        }

        /// <summary>
        /// Chosen once per window when rendering starts through RenderStart or RenderWindowStart.
        /// </summary>
        public enum RenderType
        {
            View = 0,
            ViewFx = 1,
            Immersive = 2,
            ImmersiveFx = 3,
        }

        /// <summary>
        /// Per-render layout mode given to RenderAdd for each render id placed in a window.
        /// </summary>
        public enum RenderMode
        {
            Auto = 0,
            FullScreen = 1,
            FullContent = 2,
        }

        /// <summary>
        /// Reported to RenderCallback as sourceType, telling a handler which kind of source
        /// produced the frame.
        /// </summary>
        public enum VideoSourceType
        {
            Peer = 0,
            Capture = 1,
            File = 2,
        }

        /// <summary>
        /// The listener is marshalled as a raw function pointer, and native code can call it after
        /// this returns. The delegate passed here must therefore stay referenced, which is why only
        /// the static _callback field or null is ever handed in.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern int Zmf_VideoInitialize([MarshalAs(UnmanagedType.FunctionPtr)]_ZmfEventHandler listener);

        /// <summary>
        /// Called only by Terminate, before the managed handler fields are cleared.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern int Zmf_VideoTerminate();

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_CameraGetCount")]
        public static extern int CameraGetCount();

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_DesktopGetCount")]
        public static extern int DesktopGetCount();

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_WindowGetCount")]
        public static extern int WindowGetCount();

        /// <summary>
        /// Writes the id into the StringBuilder as ANSI text and the display name into the byte
        /// array as raw bytes. The managed helpers size both at 512 and decode the name as UTF-8 up
        /// to its first zero byte.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_CameraGetName")]
        public static extern int CameraGetName(int iIndex, StringBuilder captureId, [Out] byte[] captureName);

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_DesktopGetName")]
        public static extern int DesktopGetName(int iIndex, StringBuilder captureId, [Out] byte[] captureName);

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_WindowGetName")]
        public static extern int WindowGetName(int iIndex, StringBuilder captureId, [Out] byte[] captureName);

        /// <summary>
        /// Face and angle come back through the ref ints. FaceType and RotationAngle give their
        /// meanings.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoCaptureGetOrient")]
        public static extern int CaptureGetOrient(String captureId, ref int face, ref int angle);

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoCaptureStart")]
        public static extern int CaptureStart(String captureId, int iWidth, int iHeight, int iFrameRate);

        /// <summary>
        /// Edge arguments run top, bottom, left, right, which differs from RenderMove's left, top,
        /// right, bottom order.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_DesktopCaptureStart")]
        public static extern int DesktopCaptureStart(String captureId, int iFrameRate, int top, int bottom, int left, int right);

        /// <summary>
        /// Private typed entry. The public CaptureRotate(String, int) overload below casts and
        /// calls this.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoCaptureRotate")]
        private static extern int CaptureRotate(String captureId, RotationAngle enAngle);

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoCaptureFace")]
        private static extern int CaptureFace(String captureId, FaceType enFace);

        /// <summary>
        /// The effect JSON is marshalled as an ANSI C string. The public int overload reaches this
        /// by casting.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoCaptureEffect")]
        private static extern int CaptureEffect(CaptureEffectType enEffectType, [MarshalAs(UnmanagedType.LPStr)] String strJson);

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoCaptureStop")]
        public static extern int CaptureStop(String captureId);

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoCaptureStopAll")]
        public static extern int CaptureStopAll();

        /// <summary>
        /// Starts rendering into a native window handle. ZmfWindow overloads pass window.Handle
        /// here.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoRenderStart")]
        public static extern int RenderStart(IntPtr pWnd, RenderType enRenderType);

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoRenderStop")]
        public static extern int RenderStop(IntPtr pWnd);

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoRenderAdd")]
        public static extern int RenderAdd(IntPtr pWnd, String renderId, int iOrder, RenderMode enMode);

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoRenderReplace")]
        public static extern int RenderReplace(IntPtr pWnd, String oldRenderId, String newRenderId);

        /// <summary>
        /// Kept private because the caller has to build a zero-terminated byte array. The public
        /// Snapshot(String, int, int, String) does that.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoSnapshot")]
        private static extern int Snapshot(String renderId, int iWidth, int iHeight, [In] byte[] jpgFileName); // byte[] => utf8

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoRenderRemove")]
        public static extern int RenderRemove(IntPtr pWnd, String renderId);

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoRenderRemoveAll")]
        public static extern int RenderRemoveAll(IntPtr pWnd);

        /// <summary>
        /// Edges run left, top, right, bottom, in the same order RenderMove wrappers pass them.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoRenderMove")]
        public static extern int RenderMove(IntPtr pWnd, String renderId, float fLeft, float fTop, float fRight, float fBottom);

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoRenderMirror")]
        public static extern int RenderMirror(IntPtr pWnd, String renderId, MirrorType enType);

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoRenderFreeze")]
        public static extern int RenderFreeze(IntPtr pWnd, String renderId, bool bEnable);

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoRenderRotate")]
        public static extern int RenderRotate(IntPtr pWnd, RotationAngle enAngle);

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoRenderEffect")]
        public static extern int RenderEffect(IntPtr pWnd, String renderId, RenderEffectType enEffectType, String strJson);

        /// <summary>
        /// Pushes an externally produced frame into the native capture path. Width and height are
        /// passed by ref, so the native side can write back into the caller's variables.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_OnVideoCapture")]
        public static extern void OnVideoCapture(String captureId, FaceType iFace, RotationAngle iImgAngle, RotationAngle iCamAngle, ref int iWidth, ref int iHeight, byte[] buf, IntPtr encode);

        /// <summary>
        /// Width, height and buffer arrive as raw pointers, so a handler must read them through
        /// Marshal calls. The delegate instance must stay referenced for as long as it is
        /// registered.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int RenderCallback(IntPtr pUser, String renderId, VideoSourceType sourceType, int iAngle, int iMirror, IntPtr iWidth, IntPtr iHeight, IntPtr buf, UInt32 timeStamp);

        /// <summary>
        /// Same pointer-based contract as RenderCallback, with face and orientation as ints and an
        /// encoder pointer in place of the timestamp.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int CaptureCallback(IntPtr pUser, String captureId, int iFace, int iCaptureOrient, int iImageAngle, IntPtr iWidth, IntPtr iHeight, IntPtr buf, IntPtr encoder);

        /// <summary>
        /// Removal takes only pUser, so the same pUser given here is the value RenderRemoveCallback
        /// needs.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoRenderAddCallback")]
        public static extern int RenderAddCallback(IntPtr pUser, [MarshalAs(UnmanagedType.FunctionPtr)] RenderCallback pfnCb);

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoRenderRemoveCallback")]
        public static extern int RenderRemoveCallback(IntPtr pUser);

        /// <summary>
        /// Pairs with CaptureRemoveCallback through the same pUser value.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoCaptureAddCallback")]
        public static extern int CaptureAddCallback(IntPtr pUser, [MarshalAs(UnmanagedType.FunctionPtr)] CaptureCallback pfnCb);

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoCaptureRemoveCallback")]
        public static extern int CaptureRemoveCallback(IntPtr pUser);

        /// <summary>
        /// Three overloads bind one native export with different marshalling for source and
        /// destination. The destination must hold the converted frame. A 640x480 I420 source alone
        /// spans 640*480*3/2 = 460800 bytes.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_ConvertFromI420")]
        public static extern int ConvertFromI420(byte[] dstFrame, PixelFormat dstFormat, byte[] srcFrame, int srcWidth, int srcHeight); // pin memory using GCHandle

        /// <summary>
        /// Both buffers are raw pointers, so the caller owns their lifetime and size.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_ConvertFromI420")]
        public static extern int ConvertFromI420(IntPtr dstFrame, PixelFormat dstFormat, IntPtr srcFrame, int srcWidth, int srcHeight); // unmanaged

        /// <summary>
        /// Managed source array with an unmanaged destination.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_ConvertFromI420")]
        public static extern int ConvertFromI420(IntPtr dstFrame, PixelFormat dstFormat, byte[] srcFrame, int srcWidth, int srcHeight); // managed

        /// <summary>
        /// Adds a destination row stride in bytes. For BGRA at 640 pixels wide a packed row is
        /// 640*4 = 2560 bytes.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_ImageFromI420")]
        public static extern int ImageFromI420(IntPtr dstFrame, PixelFormat dstFormat, int dstStride, IntPtr srcFrame, int srcWidth, int srcHeight); // unmanaged

        /// <summary>
        /// Managed-source variant of ImageFromI420.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_ImageFromI420")]
        public static extern int ImageFromI420(IntPtr dstFrame, PixelFormat dstFormat, int dstStride, byte[] srcFrame, int srcWidth, int srcHeight); // managed

        /// <summary>
        /// Takes a source of srcBufLen bytes in srcFormat, crops from crop_x/crop_y and rotates by
        /// rotateAngle. The resulting size is written back into dstWidth and dstHeight.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_ConvertToI420")]
        public static extern int ConvertToI420(byte[] dstframe, PixelFormat srcFormat, byte[] srcFrame, uint srcBufLen, int srcWidth, int srcHeight,
                                                   int crop_x, int crop_y, ref int dstWidth, ref int dstHeight, int rotateAngle); // pin memory using GCHandle

        /// <summary>
        /// Pointer-based twin of the array overload above.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_ConvertToI420")]
        public static extern int ConvertToI420(IntPtr dstframe, PixelFormat srcFormat, IntPtr srcFrame, uint srcBufLen, int srcWidth, int srcHeight,
                                                   int crop_x, int crop_y, ref int dstWidth, ref int dstHeight, int rotateAngle); // unmanaged

        /// <summary>
        /// This and the following On* calls are notifications sent into the native library about
        /// render window state. They return nothing.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_OnVideoRenderDidReceived")]
        public static extern void OnVideoRenderDidReceived(String renderId, IntPtr hWnd, int iWidth, int iHeight);

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_OnVideoRenderDidResized")]
        public static extern void OnVideoRenderDidResized(String renderId, IntPtr hWnd, int iWidth, int iHeight);

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_OnVideoRenderDidStarted")]
        public static extern void OnVideoRenderDidStarted(String renderId, IntPtr hWnd, int iWidth, int iHeight);

        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_OnVideoRenderRequestRemove")]
        public static extern void OnVideoRenderRequestRemove(String renderId, IntPtr hWnd);

        /// <summary>
        /// Tells the native side a capture with this id has stopped.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_OnVideoCaptureDidStop")]
        public static extern void OnVideoCaptureDidStop(String captureId);

        /// <summary>
        /// The float array is marshalled both in and out, so its contents are written back after
        /// the call.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_VideoRenderGetLocation")]
        public static extern int RenderGetLocation(IntPtr pWnd, String renderId, [In, Out] float[] location);

        /// <summary>
        /// Fills CursorInfo by ref and copies pixel data into the caller-sized array named rbga.
        /// </summary>
        [DllImport("zmf.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Zmf_GetCursor")]
        public static extern int GetCursor(ref CursorInfo info, [In, Out] byte[] rbga);

        /// <summary>
        /// Created once and held in a static readonly field so the garbage collector never reclaims
        /// the delegate whose pointer the native side keeps. Both Initialize overloads share this
        /// instance.
        /// </summary>
        private static readonly _ZmfEventHandler _callback = new _ZmfEventHandler(_Callback);

        /// <summary>
        /// Sequential layout has to mirror the native structure field by field. Reordering or
        /// retyping a field breaks the marshalled data.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct CursorInfo
        {
            public IntPtr hCursor;
            public int screenX;
            public int screenY;
            public int iconWidth;
            public int iconHeight;
            public int hotspotX;
            public int hotspotY;
        }

        /// <summary>
        /// Native event entry point. It copies len bytes from the native pointer into a managed
        /// array, then decodes them as UTF-8, so len 0 yields an empty string. If _invoke is set,
        /// the event goes through it with _handler and a boxed {eventId, json} array. Otherwise it
        /// goes directly to _handler2. With _invoke set and _handler null, the event is dropped.
        /// </summary>
        private static void _Callback(int eventId, IntPtr json, int len)
        {
            byte[] b = new byte[len];
            Marshal.Copy(json, b, 0, len);
            // Checked before _handler2, so once the app overload has initialized, _handler2
            // receives nothing even if it is also set.
            if (_invoke != null)
            {
                if (_handler != null)
                    _invoke(_handler, new Object[] { eventId, Encoding.UTF8.GetString(b) });
            }
            else if (_handler2 != null)
            {
                _handler2(eventId, Encoding.UTF8.GetString(b));
            }
        }

        /// <summary>
        /// Set together with _handler by the app-based Initialize, and cleared only by Terminate.
        /// </summary>
        private static BeginInvoke _invoke;
        private static ZmfEventHandler _handler;
        /// <summary>
        /// Set only by the handler-only Initialize. It is the direct-call path in _Callback.
        /// </summary>
        private static ZmfEventHandler _handler2;

        /// <summary>
        /// Returns -1 if this overload already ran. A null app or handler still initializes the
        /// native side, but with no listener and without touching the fields. If
        /// Zmf.CreateDelegate(app) yields null, it returns -1 before the handler is stored or
        /// native init is called.
        /// </summary>
        public static int Initialize(Object app, ZmfEventHandler handler)
        {
            if (_invoke != null || _handler != null)
                return -1;
            if (app == null || handler == null)
                return Zmf_VideoInitialize(null);
            _invoke = Zmf.CreateDelegate(app);
            if (_invoke == null)
                return -1;

            _handler = handler;
            return Zmf_VideoInitialize(_callback);
        }

        /// <summary>
        /// Guards only on _handler2, so it is independent of the app-based overload's guard. A null
        /// handler initializes natively without a listener.
        /// </summary>
        public static int Initialize(ZmfEventHandler handler)
        {
            if (_handler2 != null)
                return -1;
            if (handler == null)
                return Zmf_VideoInitialize(null);

            _handler2 = handler;
            return Zmf_VideoInitialize(_callback);
        }

        /// <summary>
        /// Native terminate runs first. Clearing all three fields afterward reopens both Initialize
        /// guards, while _callback itself stays alive.
        /// </summary>
        public static void Terminate()
        {
            Zmf_VideoTerminate();
            _invoke = null;
            _handler = null;
            _handler2 = null;
        }

        /// <summary>
        /// Alias over the camera count export.
        /// </summary>
        public static int CaptureGetCount()
        {
            return CameraGetCount();
        }

        /// <summary>
        /// Passes straight through to the extern CameraGetName with caller-supplied buffers.
        /// </summary>
        public static int CaptureGetName(int iIndex, StringBuilder captureId, [Out] byte[] captureName)
        {
            return CameraGetName(iIndex, captureId, captureName);
        }

        /// <summary>
        /// Overload resolution on String[] picks the managed CameraGetName helper below, not the
        /// extern.
        /// </summary>
        public static int CaptureGetName(int iIndex, [Out] String[] idName)
        {
            return CameraGetName(iIndex, idName);
        }

        /// <summary>
        /// idName must hold at least two slots: [0] gets the id and [1] the UTF-8 name. On a
        /// nonzero return both are set to null. The call on the next lines goes through
        /// CaptureGetName(int, StringBuilder, byte[]), which reaches the extern.
        /// </summary>
        public static int CameraGetName(int iIndex, [Out] String[] idName)
        {
            StringBuilder sb = new StringBuilder(512);
            byte[] b = new byte[512];
            int ret = CaptureGetName(iIndex, sb, b);
            if (ret == 0)
            {
                int i = 0;
                idName[0] = sb.ToString();
                // Finds the terminating zero. For bytes 'C','a','m',0 the loop stops at i = 3 and
                // the name decodes to "Cam".
                for (; b[i] != 0; ++i) ;
                idName[1] = Encoding.UTF8.GetString(b, 0, i);
            }
            else
            {
                idName[0] = idName[1] = null;
            }
            return ret;
        }

        /// <summary>
        /// Returns an empty string rather than null when the native call fails, unlike the String[]
        /// variant. The name buffer is filled but ignored.
        /// </summary>
        public static String CameraGetDeviceId(int iIndex)
        {
            String deviceId = "";
            StringBuilder sb = new StringBuilder(512);
            byte[] b = new byte[512];
            int ret = CaptureGetName(iIndex, sb, b);
            if (ret == 0)
            {
                deviceId = sb.ToString();
            }
            return deviceId;
        }

        /// <summary>
        /// Same zero-terminated UTF-8 decoding as CameraGetName, with an empty string on failure.
        /// </summary>
        public static String CameraGetDeviceName(int iIndex)
        {
            String deviceName = "";
            StringBuilder sb = new StringBuilder(512);
            byte[] b = new byte[512];
            int ret = CaptureGetName(iIndex, sb, b);
            if (ret == 0)
            {
                int i = 0;
                for (; b[i] != 0; ++i) ;
                deviceName = Encoding.UTF8.GetString(b, 0, i);
            }
            return deviceName;
        }

        /// <summary>
        /// Desktop counterpart of CameraGetName(int, String[]), with the same two-slot contract and
        /// null-on-failure rule.
        /// </summary>
        public static int DesktopGetName(int iIndex, [Out] String[] idName)
        {
            StringBuilder sb = new StringBuilder(512);
            byte[] b = new byte[512];
            int ret = DesktopGetName(iIndex, sb, b);
            if (ret == 0)
            {
                int i = 0;
                idName[0] = sb.ToString();
                for (; b[i] != 0; ++i) ;
                idName[1] = Encoding.UTF8.GetString(b, 0, i);
            }
            else
            {
                idName[0] = idName[1] = null;
            }
            return ret;
        }

        /// <summary>
        /// Desktop id only, with an empty string on a nonzero return.
        /// </summary>
        public static String DesktopGetDeviceId(int iIndex)
        {
            String deviceId = "";
            StringBuilder sb = new StringBuilder(512);
            byte[] b = new byte[512];
            int ret = DesktopGetName(iIndex, sb, b);
            if (ret == 0)
            {
                deviceId = sb.ToString();
            }
            return deviceId;
        }

        /// <summary>
        /// Desktop display name decoded up to the first zero byte.
        /// </summary>
        public static String DesktopGetDeviceName(int iIndex)
        {
            String deviceName = "";
            StringBuilder sb = new StringBuilder(512);
            byte[] b = new byte[512];
            int ret = DesktopGetName(iIndex, sb, b);
            if (ret == 0)
            {
                int i = 0;
                for (; b[i] != 0; ++i) ;
                deviceName = Encoding.UTF8.GetString(b, 0, i);
            }
            return deviceName;
        }

        /// <summary>
        /// Window counterpart of the two-slot id/name helper, built on the extern WindowGetName.
        /// </summary>
        public static int WindowGetName(int iIndex, [Out] String[] idName)
        {
            StringBuilder sb = new StringBuilder(512);
            byte[] b = new byte[512];
            int ret = WindowGetName(iIndex, sb, b);
            if (ret == 0)
            {
                int i = 0;
                idName[0] = sb.ToString();
                for (; b[i] != 0; ++i) ;
                idName[1] = Encoding.UTF8.GetString(b, 0, i);
            }
            else
            {
                idName[0] = idName[1] = null;
            }
            return ret;
        }

        /// <summary>
        /// Window id only, with an empty string on failure.
        /// </summary>
        public static String WindowGetDeviceId(int iIndex)
        {
            String deviceId = "";
            StringBuilder sb = new StringBuilder(512);
            byte[] b = new byte[512];
            int ret = WindowGetName(iIndex, sb, b);
            if (ret == 0)
            {
                deviceId = sb.ToString();
            }
            return deviceId;
        }

        /// <summary>
        /// Window display name, decoded the same way as the camera and desktop names.
        /// </summary>
        public static String WindowGetDeviceName(int iIndex)
        {
            String deviceName = "";
            StringBuilder sb = new StringBuilder(512);
            byte[] b = new byte[512];
            int ret = WindowGetName(iIndex, sb, b);
            if (ret == 0)
            {
                int i = 0;
                for (; b[i] != 0; ++i) ;
                deviceName = Encoding.UTF8.GetString(b, 0, i);
            }
            return deviceName;
        }

        /// <summary>
        /// Int entry for callers without the enum. It is cast unchecked to RotationAngle.
        /// </summary>
        public static int CaptureRotate(String captureId, int iAngle)
        {
            return CaptureRotate(captureId, (RotationAngle)iAngle);
        }

        /// <summary>
        /// Int face value cast to FaceType, so 1 means Front and 2 means Back.
        /// </summary>
        public static int CaptureFace(String captureId, int iFace)
        {
            return CaptureFace(captureId, (FaceType)iFace);
        }

        /// <summary>
        /// Lets callers OR raw flag ints, such as 0x0200 | 1, before the cast.
        /// </summary>
        public static int CaptureEffect(int iEffectType, String strJson)
        {
            return CaptureEffect((CaptureEffectType)iEffectType, strJson);
        }

        /// <summary>
        /// Int-typed start for a raw window handle, cast to RenderType, so 3 means ImmersiveFx.
        /// </summary>
        public static int RenderWindowStart(IntPtr pWnd, int iRenderType)
        {
            return RenderStart(pWnd, (RenderType)iRenderType);
        }

        /// <summary>
        /// Image-source overloads hand the whole operation to the source object's own method.
        /// ZmfWindow overloads instead unwrap Handle and call the extern.
        /// </summary>
        public static int RenderStart(ZmfImageSource source, RenderType enRenderType)
        {
            return source.RenderStart(enRenderType);
        }

        public static int RenderStart(ZmfWindow window, RenderType enRenderType)
        {
            return RenderStart(window.Handle, enRenderType);
        }

        public static int RenderStop(ZmfImageSource source)
        {
            return source.RenderStop();
        }

        public static int RenderStop(ZmfWindow window)
        {
            return RenderStop(window.Handle);
        }

        /// <summary>
        /// Int mode is cast to RenderMode, so 2 gives FullContent.
        /// </summary>
        public static int RenderWindowAdd(IntPtr pWnd, String renderId, int iOrder, int iMode)
        {
            return RenderAdd(pWnd, renderId, iOrder, (RenderMode)iMode);
        }

        public static int RenderAdd(ZmfImageSource source, String renderId, int iOrder, RenderMode enMode)
        {
            return source.RenderAdd(renderId, iOrder, enMode);
        }

        public static int RenderAdd(ZmfWindow window, String renderId, int iOrder, RenderMode enMode)
        {
            return RenderAdd(window.Handle, renderId, iOrder, enMode);
        }

        public static int RenderReplace(ZmfImageSource source, String oldRenderId, String newRenderId)
        {
            return source.RenderReplace(oldRenderId, newRenderId);
        }

        public static int RenderReplace(ZmfWindow window, String oldRenderId, String newRenderId)
        {
            return RenderReplace(window.Handle, oldRenderId, newRenderId);
        }

        /// <summary>
        /// Appends a zero byte before UTF-8 encoding so the native side receives a terminated
        /// string. "a.jpg" becomes 6 bytes. A null name concatenates to "\0", giving a single zero
        /// byte. The id may be a render or capture id, since both obsolete wrappers route here.
        /// </summary>
        public static int Snapshot(String id, int iWidth, int iHeight, String jpgFileName)
        {
            return Snapshot(id, iWidth, iHeight, Encoding.UTF8.GetBytes(jpgFileName + "\0"));
        }

        /// <summary>
        /// Kept as a forwarding name. It behaves the same as Snapshot.
        /// </summary>
        [Obsolete("Use ZmfVideo.Snapshot")]
        public static int RenderSnapshot(String renderId, int iWidth, int iHeight, String jpgFileName)
        {
            return Snapshot(renderId, iWidth, iHeight, jpgFileName);
        }

        public static int RenderRemove(ZmfImageSource source, String renderId)
        {
            return source.RenderRemove(renderId);
        }

        public static int RenderRemove(ZmfWindow window, String renderId)
        {
            return RenderRemove(window.Handle, renderId);
        }

        public static int RenderRemoveAll(ZmfImageSource source)
        {
            return source.RenderRemoveAll();
        }

        public static int RenderRemoveAll(ZmfWindow window)
        {
            return RenderRemoveAll(window.Handle);
        }

        public static int RenderMove(ZmfImageSource source, String renderId, float fLeft, float fTop, float fRight, float fBottom)
        {
            return source.RenderMove(renderId, fLeft, fTop, fRight, fBottom);
        }

        public static int RenderMove(ZmfWindow window, String renderId, float fLeft, float fTop, float fRight, float fBottom)
        {
            return RenderMove(window.Handle, renderId, fLeft, fTop, fRight, fBottom);
        }

        /// <summary>
        /// Int overload casting to the MirrorType flags.
        /// </summary>
        public static int RenderWindowMirror(IntPtr pWnd, String renderId, int iType)
        {
            return RenderMirror(pWnd, renderId, (MirrorType)iType);
        }

        public static int RenderMirror(ZmfImageSource source, String renderId, MirrorType enType)
        {
            return source.RenderMirror(renderId, enType);
        }

        /// <summary>
        /// bEnable is forwarded as-is to the source's RenderFreeze.
        /// </summary>
        public static int RenderFreeze(ZmfImageSource source, String renderId, bool bEnable)
        {
            return source.RenderFreeze(renderId, bEnable);
        }

        public static int RenderMirror(ZmfWindow window, String renderId, MirrorType enType)
        {
            return RenderMirror(window.Handle, renderId, enType);
        }

        public static int RenderFreeze(ZmfWindow window, String renderId, bool bEnable)
        {
            return RenderFreeze(window.Handle, renderId, bEnable);
        }

        /// <summary>
        /// Rotation applies to the whole window. No render id is taken.
        /// </summary>
        public static int RenderWindowRotate(IntPtr pWnd, int iAngle)
        {
            return RenderRotate(pWnd, (RotationAngle)iAngle);
        }

        public static int RenderRotate(ZmfImageSource source, RotationAngle enAngle)
        {
            return source.RenderRotate(enAngle);
        }

        public static int RenderRotate(ZmfWindow window, RotationAngle enAngle)
        {
            return RenderRotate(window.Handle, enAngle);
        }

        /// <summary>
        /// Int effect flags cast to RenderEffectType, with the JSON forwarded unchanged.
        /// </summary>
        public static int RenderWindowEffect(IntPtr pWnd, String renderId, int iEffectType, String strJson)
        {
            return RenderEffect(pWnd, renderId, (RenderEffectType)iEffectType, strJson);
        }

        public static int RenderEffect(ZmfImageSource source, String renderId, RenderEffectType enEffectType, String strJson)
        {
            return source.RenderEffect(renderId, enEffectType, strJson);
        }

        public static int RenderEffect(ZmfWindow window, String renderId, RenderEffectType enEffectType, String strJson)
        {
            return RenderEffect(window.Handle, renderId, enEffectType, strJson);
        }

        /// <summary>
        /// Same path as RenderSnapshot, forwarding a capture id into Snapshot.
        /// </summary>
        [Obsolete("Use ZmfVideo.Snapshot")]
        public static int CaptureSnapshot(String captureId, int iWidth, int iHeight, String jpgFileName)
        {
            return Snapshot(captureId, iWidth, iHeight, jpgFileName);
        }

        /// <summary>
        /// The caller supplies the array that receives the location.
        /// </summary>
        public static int RenderGetLocation(ZmfImageSource source, String renderId, float[] location)
        {
            return source.RenderGetLocation(renderId, location);
        }

        public static int RenderGetLocation(ZmfWindow window, String renderId, float[] location)
        {
            return RenderGetLocation(window.Handle, renderId, location);
        }
    }
}
