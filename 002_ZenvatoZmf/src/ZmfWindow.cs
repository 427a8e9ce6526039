/*
 * Hosts a native child window inside a WPF layout so video can be drawn into it. WPF calls
 * BuildWindowCore to create a window of class ZMF under the host's parent handle. On teardown,
 * DestroyWindowCore stops rendering and removes all sinks for that handle through ZmfVideo, then
 * destroys the window. Equals lets callers match a raw handle against the hosted window.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;

namespace Zenvato.Zmf
{
    /// <summary>
    /// 视频窗口
    /// </summary>
    public class ZmfWindow : HwndHost
    {
        #region CreateWindowEx

        [DllImport("user32.dll", EntryPoint = "CreateWindowEx", CharSet = CharSet.Auto)]
        private static extern IntPtr CreateWindowEx(
            int dwExStyle,
            string lpszClassName,
            string lpszWindowName,
            int style,
            int x,
            int y,
            int width,
            int height,
            IntPtr hWndParent,
            IntPtr hMenu,
            IntPtr hInst,
            [MarshalAs(UnmanagedType.AsAny)] object pvParam);

        #endregion

        #region DestroyWindow

        [DllImport("user32.dll", EntryPoint = "DestroyWindow")]
        private static extern bool DestroyWindow(IntPtr hWnd);

        #endregion

        #region MoveWindow
        [DllImport("user32.dll", EntryPoint = "MoveWindow", CharSet = CharSet.Auto)]
        private static extern int MoveWindow(IntPtr hWnd, int x, int y, int nWidth, int nHeight, bool BRePaint);
        #endregion

        #region override

        /// <summary>
        /// The 30 by 70 size at the origin is only the starting size, because HwndHost moves the
        /// child window into its layout slot. CreateWindowEx returns zero if no window class named
        /// ZMF has been registered.
        /// </summary>
        protected override HandleRef BuildWindowCore(HandleRef hwndParent)
        {
            // 创建窗口
            IntPtr hOwnedWinnd = CreateWindowEx(
                // 扩展样式
                0,
                // 类名
                "ZMF",
                // 窗口标题
                "ZmfWindow",
                // 窗口样式 WS_CHILD | WS_VISIBLE
                1342177280,
                // 大小 及 位置
                0,
                0,
                30,
                70,
                // 父窗口句柄
                hwndParent.Handle,
                //  菜单 
                IntPtr.Zero,
                // 实例句柄
                IntPtr.Zero,
                // 额外参数
                null);

            return new HandleRef(this, hOwnedWinnd);
        }

        protected override void DestroyWindowCore(HandleRef hwnd)
        {
            // A zero handle means there is no window to clean up, so the native render calls are
            // skipped.
            if (hwnd.Handle == IntPtr.Zero)
            {
                return;
            }

            // 销毁窗口前先停止显示
            ZmfVideo.RenderStop(hwnd.Handle);

            // 销毁窗口前先移除该窗口上的sink
            ZmfVideo.RenderRemoveAll(hwnd.Handle);

            // 销毁窗口
            DestroyWindow(hwnd.Handle);
        }

        #endregion

        /// <summary>
        /// 判断传入实例还是本实例
        /// </summary>
        /// <param name="pWnd"></param>
        /// <returns></returns>
        public bool Equals(IntPtr pWnd)
        {
            // Before BuildWindowCore runs, Handle is zero, so passing IntPtr.Zero at that point
            // returns true.
            return pWnd == Handle;
        }
    }
}
