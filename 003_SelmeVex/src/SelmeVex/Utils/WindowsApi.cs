/*
 * Wraps user32 and gdi32 calls for window state and monitor metrics, and converts window
 * rectangles into per-monitor physical pixels for screen capture. Screen indexes follow
 * Screen.AllScreens order. GetScreenIndex finds a window's monitor, and CheckRect clamps the
 * window rectangle to that monitor's Bounds. ConvertToZmfRect then makes the rectangle relative to
 * the monitor and scales it by the physical width from GetScreenRect divided by the Bounds width.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using Screen = System.Windows.Forms.Screen;

namespace SelmeVex.Utils
{
    /// <summary>
    /// Win32 窗口/屏幕接口，以及屏幕共享用到的坐标换算
    /// </summary>
    public static class WindowsApi
    {
        /// <summary>
        /// Same layout as the Win32 RECT, four ints in this order; GetWindowRect fills it in screen
        /// coordinates.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// Field order and sizes must match the Win32 DEVMODE, because dmSize is taken from
        /// Marshal.SizeOf and EnumDisplaySettings fills the fields by offset. The printer/display
        /// union is laid out as its display variant, with position, orientation and fixed output.
        /// CharSet.Auto here and on the import keeps the string width consistent.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct DEVMODE
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string dmDeviceName;
            public short dmSpecVersion;
            public short dmDriverVersion;
            public short dmSize;
            public short dmDriverExtra;
            public int dmFields;
            public int dmPositionX;
            public int dmPositionY;
            public int dmDisplayOrientation;
            public int dmDisplayFixedOutput;
            public short dmColor;
            public short dmDuplex;
            public short dmYResolution;
            public short dmTTOption;
            public short dmCollate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string dmFormName;
            public short dmLogPixels;
            public int dmBitsPerPel;
            public int dmPelsWidth;
            public int dmPelsHeight;
            public int dmDisplayFlags;
            public int dmDisplayFrequency;
            public int dmICMMethod;
            public int dmICMIntent;
            public int dmMediaType;
            public int dmDitherType;
            public int dmReserved1;
            public int dmReserved2;
            public int dmPanningWidth;
            public int dmPanningHeight;
        }

        /// <summary>
        /// -1 asks EnumDisplaySettings for the mode currently in use rather than a numbered mode
        /// from the list.
        /// </summary>
        private const int ENUM_CURRENT_SETTINGS = -1;
        /// <summary>
        /// The GetDeviceCaps index for the real desktop width, which is not reduced by DPI
        /// virtualization.
        /// </summary>
        private const int DESKTOPHORZRES = 118;

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, ref RECT lpRect);

        [DllImport("user32.dll")]
        public static extern bool IsIconic(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool IsZoomed(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool OpenIcon(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool EnumDisplaySettings(string deviceName, int modeNum, ref DEVMODE devMode);

        [DllImport("user32.dll")]
        private static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int index);

        /// <summary>
        /// 窗口所在显示器在 Screen.AllScreens 中的序号（找不到时为0）
        /// </summary>
        public static int GetScreenIndex(IntPtr hWnd)
        {
            // A miss gives -1, which is mapped to 0 so the result can always index
            // Screen.AllScreens; that is the first enumerated screen, not necessarily the primary.
            int index = Array.IndexOf(Screen.AllScreens, Screen.FromHandle(hWnd));
            return index < 0 ? 0 : index;
        }

        /// <summary>
        /// 主屏的物理宽度（像素，不受DPI缩放影响）
        /// </summary>
        public static double PrimaryScreenWidth()
        {
            // A null window gives the whole-screen DC, which is released with the same null window
            // right after the single read.
            IntPtr hdc = GetDC(IntPtr.Zero);
            int width = GetDeviceCaps(hdc, DESKTOPHORZRES);
            ReleaseDC(IntPtr.Zero, hdc);
            return width;
        }

        /// <summary>
        /// 第 screenIndex 个显示器的物理位置和分辨率
        /// </summary>
        public static Rect GetScreenRect(int screenIndex)
        {
            // screenIndex must be a valid index into AllScreens, or this throws.
            Screen screen = Screen.AllScreens[screenIndex];
            DEVMODE mode = new DEVMODE();
            mode.dmSize = (short)Marshal.SizeOf(typeof(DEVMODE));
            // DEVMODE reports real pixels even when Screen.Bounds is DPI-scaled. For example, a
            // 3840-wide monitor at 200% seen by a DPI-unaware process has a Bounds width of 1920
            // but a dmPelsWidth of 3840. If the call fails, Bounds is used as is.
            if (EnumDisplaySettings(screen.DeviceName, ENUM_CURRENT_SETTINGS, ref mode))
            {
                return new Rect(mode.dmPositionX, mode.dmPositionY, mode.dmPelsWidth, mode.dmPelsHeight);
            }
            var b = screen.Bounds;
            return new Rect(b.X, b.Y, b.Width, b.Height);
        }

        /// <summary>
        /// 把窗口矩形裁剪到所在显示器范围内（最大化窗口的边框会超出屏幕）
        /// </summary>
        public static RECT CheckRect(RECT rect, int screenIndex)
        {
            // Bounds covers the whole monitor, taskbar included. A maximized window at
            // -8,-8,1928,1088 on a 1920x1080 screen at the origin becomes 0,0,1920,1080.
            var b = Screen.AllScreens[screenIndex].Bounds;
            rect.Left = Math.Max(rect.Left, b.Left);
            rect.Top = Math.Max(rect.Top, b.Top);
            rect.Right = Math.Min(rect.Right, b.Right);
            rect.Bottom = Math.Min(rect.Bottom, b.Bottom);
            return rect;
        }

        /// <summary>
        /// 转成采集用的坐标：相对所在显示器左上角，按该显示器的物理分辨率换算
        /// </summary>
        public static RECT ConvertToZmfRect(RECT rect, int screenIndex)
        {
            var b = Screen.AllScreens[screenIndex].Bounds;
            // Only the width ratio is computed, and it is also applied to the vertical edges. With
            // Bounds X=1920 and Width=1920 and a physical width of 3840, the scale is 2, and
            // Left=2020 becomes (2020-1920)*2=200. Math.Round rounds .5 to the even neighbour.
            double scale = GetScreenRect(screenIndex).Width / b.Width;
            return new RECT
            {
                Left = (int)Math.Round((rect.Left - b.Left) * scale),
                Top = (int)Math.Round((rect.Top - b.Top) * scale),
                Right = (int)Math.Round((rect.Right - b.Left) * scale),
                Bottom = (int)Math.Round((rect.Bottom - b.Top) * scale)
            };
        }

        public static bool EqualsRect(RECT a, RECT b)
        {
            // Compares field by field, since the struct does not override Equals.
            return a.Left == b.Left && a.Top == b.Top && a.Right == b.Right && a.Bottom == b.Bottom;
        }
    }
}
