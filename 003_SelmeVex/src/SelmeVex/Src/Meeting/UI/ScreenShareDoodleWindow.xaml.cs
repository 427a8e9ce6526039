/*
 * Transparent annotation overlay placed over a shared desktop or window, hosting doodleControl and
 * an optional ToolBar window. The constructor subscribes to JCManager media events and to locally
 * created doodle actions, and OnClosing removes both and closes the toolbar. A media event with id
 * 22 naming this window's CaptureId supplies the captured width and height. The window is then
 * laid out over the whole screen or over the cover rectangle, chosen by the "desktop" prefix of
 * DesktopOrWindowId. Each layout resizes the canvas and, when the canvas reports success, replays
 * the cached local actions. Toolbar visibility drives canvas visibility and a background alpha of
 * 0 or 2.
 */
using JCSDK;
using SelmeVex.Src.Doodle;
using SelmeVex.Src.Doodle.ToolBar;
using SelmeVex.Utils;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using static JCSDK.JCDoodle;
using static SelmeVex.JCManager;
using static SelmeVex.Src.Doodle.DoodleControl;

namespace SelmeVex.Src.Meeting.UI
{
    /// <summary>
    /// ScreenShareDoodleWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ScreenShareDoodleWindow : Window
    {
        public string DesktopOrWindowId { get; set; }  // 桌面 id，窗口id
        public string CaptureId { get; set; } //在jcengine上的view注册的id标识
        private double _coverX, _coverY;
        /// <summary>
        /// Zero until the first matching media event arrives; both layout methods skip canvas
        /// sizing while either is zero.
        /// </summary>
        private int _screenWidth = 0, _screenHeight =0; // 被共享的桌面或者窗口的宽高
        private double _borderWidth = 5;
        private bool _showBorder;
        public int ScreenIndex = 0;
        /// <summary>
        /// Setting false removes the border at once; setting true only shows at the next
        /// UpdateSizeForWindowShare, which adds a red border of _borderWidth.
        /// </summary>
        public bool ShowBorder
        {
            set
            {
                _showBorder = value;
                if (_showBorder == false)
                {
                    this.BorderThickness = new Thickness(0);
                }
            }
            get
            {
                return _showBorder;
            }
        }

        /// <summary>
        /// Locally created actions of type 512, kept in order and replayed onto the canvas after
        /// each successful resize.
        /// </summary>
        private List<JCDoodleAction> DoodleActionCaches = new List<JCDoodleAction>();

        /// <summary>
        /// Only x and y are stored; they become the window origin in UpdateSizeForWindowShare, and
        /// width and height are not used.
        /// </summary>
        public void SetCoverRect(double x, double y, double width, double height)
        {
            _coverX = x; _coverY = y;
        }

        private DoodleTool _doodleTool; //涂鸦工具 
        private ToolBar _toolBar; //涂鸦工具栏

        /// <summary>
        /// Handle of the shared window, set only by SetScreenIndex for non-desktop ids; it stays
        /// zero for desktop shares.
        /// </summary>
        private IntPtr _hWnd = IntPtr.Zero;

        private DgMediaEventHandler _mediaEvent;

        public ScreenShareDoodleWindow(string desktopOrWindowId)
        {
            InitializeComponent();
            DesktopOrWindowId = desktopOrWindowId;

            // The delegate is kept in a field so OnClosing can remove the same instance from
            // JCManager.
            if (_mediaEvent == null)
            {
                _mediaEvent = new DgMediaEventHandler(OnEventHandler);
                JCManager.Shared().MediaEventHandler += _mediaEvent;
            }
            doodleControl.DoodleActionCreatedByMyself += OnDoodleAction;
        }

        private void Label_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowDesktopBorber();
        }

        private void ShowDesktopBorber()
        {
            BorderTop.Visibility = Visibility.Visible;
            BorderBottom.Visibility = Visibility.Visible;
            BorderLeft.Visibility = Visibility.Visible;
            BorderRight.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// When the first '_'-separated part is not "desktop", the text after the last '_' is
        /// parsed as an int handle, e.g. "window_1234" gives 1234. ScreenIndex then becomes the
        /// position in AllScreens of the screen holding that window. A non-numeric tail makes
        /// int.Parse throw, and if no screen matches, ScreenIndex keeps its value.
        /// </summary>
        private void SetScreenIndex(string screenId)
        {
            if (string.IsNullOrEmpty(screenId))
                return;

            string prefix = screenId.Split('_')[0];
            if (prefix == "desktop")
            {
            }
            else
            {
                var hwndIndex = screenId.LastIndexOf("_");
                var hwnd = screenId.Substring(hwndIndex + 1);
                _hWnd = new IntPtr(int.Parse(hwnd));
                if (_hWnd == IntPtr.Zero)
                {
                    return;
                }

                var screen = System.Windows.Forms.Screen.FromHandle(_hWnd);
                var screens = System.Windows.Forms.Screen.AllScreens;
                for (int i = 0;i < screens.Count();i++)
                {
                    if (screen.Equals(System.Windows.Forms.Screen.AllScreens[i]))
                    {
                        ScreenIndex = i;
                        break;
                    }
                }
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            if (_toolBar != null)
            {
                // Removing the visibility handler before Close keeps DoodleToolVisibleChanged from
                // running as the toolbar disappears.
                _toolBar.IsVisibleChanged -= DoodleToolVisibleChanged;
                _toolBar.Close();
                _toolBar = null;
            }
            doodleControl.DoodleActionCreatedByMyself -= OnDoodleAction;
            if (_mediaEvent != null)
            {
                JCManager.Shared().MediaEventHandler -= _mediaEvent;
                _mediaEvent = null;
            }
        }

        /// <summary>
        /// The first call creates the toolbar, owned by this window and bound to doodleControl. It
        /// is placed vertically centred on the screen at ScreenIndex, a fifth of the free width in
        /// from the left edge. Later calls only toggle its visibility, which
        /// DoodleToolVisibleChanged turns into showing or hiding the canvas.
        /// </summary>
        public void ShowDoodleTool()
        { 
            if (_toolBar == null)
            {
                _toolBar = new ToolBar();
                _toolBar.Owner = this;
                _toolBar.DoodleView = doodleControl;
                _toolBar.AnnotationChangedEvent += BackgroundChange;
                var screenRect = System.Windows.Forms.Screen.AllScreens[ScreenIndex].Bounds;
                var screenScale = SystemParameters.PrimaryScreenWidth;
                var sdkScreenscale = WindowsApi.PrimaryScreenWidth();
                _toolBar.Top = screenRect.Top * screenScale / sdkScreenscale + (screenRect.Height * screenScale / sdkScreenscale - _toolBar.Height) / 2;                
                _toolBar.Left = screenRect.Left * screenScale / sdkScreenscale + (screenRect.Width * screenScale / sdkScreenscale - _toolBar.Width) /5; //为涂鸦工具栏设置位置
                _toolBar.IsVisibleChanged += DoodleToolVisibleChanged;
                _toolBar.Show();
            }
            else
            {
                if (_toolBar.Visibility == Visibility.Visible)
                {
                    _toolBar.Visibility = Visibility.Collapsed;
                }
                else
                {
                   _toolBar.Visibility = Visibility.Visible;
                }
            }
           
        }

        /// <summary>
        /// Mode None makes the background fully transparent; any other mode sets alpha 2, the same
        /// value used when the toolbar appears.
        /// </summary>
        private void BackgroundChange(AnnotationModes s)
        {
            if (s.Equals(AnnotationModes.None)) //绘图结束，背景颜色恢复
            {
                Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
            }
            else
            {
                Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(2, 0, 0, 0));
            }
        }

        /// <summary>
        /// The window covers the whole screen in WPF units. The ratio compares
        /// WindowsApi.GetScreenRect's width with that converted width: a 1920 rect against 1536
        /// gives 1.25, so a 1920 by 1080 capture yields a 1536 by 864 canvas.
        /// </summary>
        private void UpdateSizeForDesktopShare()
        {
            var screenRect = System.Windows.Forms.Screen.AllScreens[ScreenIndex].Bounds;
            var screenScale = SystemParameters.PrimaryScreenWidth;
            var sdkScreenscale = WindowsApi.PrimaryScreenWidth();
            Left = screenRect.Left * screenScale / sdkScreenscale;
            Top = screenRect.Top * screenScale / sdkScreenscale;

            Width = screenRect.Width * screenScale / sdkScreenscale;
            Height = screenRect.Height * screenScale / sdkScreenscale;
            if (_screenWidth > 0 && _screenHeight > 0)
            {
                double cw = screenRect.Width * screenScale / sdkScreenscale;
                double ratio = WindowsApi.GetScreenRect(ScreenIndex).Width / cw;

                var width = _screenWidth / ratio;
                var height = _screenHeight / ratio;

                doodleControl.Width = width;
                doodleControl.Height = height;
                if (doodleControl.SetDoodleCanvasSize(width, height))
                {
                    //补发涂鸦命令
                    foreach (var item in DoodleActionCaches)
                    {
                        doodleControl.HandleDrawAction(item);
                    }
                    
                }
            }
        }

        private void UpdateSizeForWindowShare()
        {
            // Nothing can be laid out before the capture size is known.
            if (_screenWidth == 0 || _screenHeight == 0)
            {
                return;
            }
            var screenScale = SystemParameters.PrimaryScreenWidth;
            var sdkScreenscale = WindowsApi.PrimaryScreenWidth();

            var x = _coverX * screenScale / sdkScreenscale;
            var y = _coverY * screenScale / sdkScreenscale;
            // With a border the window moves up and left by _borderWidth and grows by 2 *
            // _borderWidth; an 800 wide canvas gives an 810 wide window, so the red frame lies
            // around the covered area.
            if (_showBorder)
            {
                Left = x - _borderWidth;
                Top = y - _borderWidth;
            }
            else
            {
                Left = x;
                Top = y;
            }

            // Resolves _hWnd and ScreenIndex from the id before the screen bounds are read.
            SetScreenIndex(DesktopOrWindowId);
            var screenRect = System.Windows.Forms.Screen.AllScreens[ScreenIndex].Bounds;
            double cw = screenRect.Width * screenScale / sdkScreenscale;
            double ratio = WindowsApi.GetScreenRect(ScreenIndex).Width / cw;

            var width = _screenWidth / ratio;
            var height = _screenHeight / ratio;
            if (_showBorder)
            {
                this.Width = width + _borderWidth * 2;
                this.Height = height + _borderWidth * 2;

                this.BorderBrush = System.Windows.Media.Brushes.Red;
                this.BorderThickness = new Thickness(_borderWidth);
            }
            else
            {
                this.Width = width;
                this.Height = height;
            }

            doodleControl.Width = width;
            doodleControl.Height = height;
            if (doodleControl.SetDoodleCanvasSize(width, height))
            {
                //补发涂鸦命令
                foreach (var item in DoodleActionCaches)
                {
                    doodleControl.HandleDrawAction(item);
                }
            }
        }

        private void DoodleToolVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (_toolBar.Visibility == Visibility.Visible)
            {
                _toolBar.DoodleView.Visibility = Visibility.Visible;
                System.Windows.Documents.AdornerLayer.GetAdornerLayer(_toolBar.DoodleView.DoodleCanvas).Visibility = Visibility.Visible;
                // A minimised shared window is restored with OpenIcon; this only happens once
                // SetScreenIndex has set a handle.
                if (_hWnd != IntPtr.Zero)
                {
                    if (WindowsApi.IsIconic(_hWnd))
                    {
                        WindowsApi.OpenIcon(_hWnd);  
                    }
                }

                //开启绘图背景调整
                Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(2, 0, 0, 0));
            }
            else
            {
                _toolBar.DoodleView.Visibility = Visibility.Collapsed;
                System.Windows.Documents.AdornerLayer.GetAdornerLayer(_toolBar.DoodleView.DoodleCanvas).Visibility = Visibility.Collapsed;

                //关闭绘图背景调整
                Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
            }
        }

        private void OnDoodleAction(DoodleControl control, JCDoodleAction action)
        {
            // Actions from any other DoodleControl are ignored, and only type 512 is cached.
            if (this.doodleControl != control)
                return;
            if (action.actionType == 512)
            {
                DoodleActionCaches.Add(action);
            }
        }

        private void onMessageReceive(string type, string content, string fromUserId)
        {
        }

        private void  OnEventHandler(int eventId, string json)
        {
            // Other event ids and events for another capture id are ignored; a match stores the
            // size and lays it out by the id prefix.
            if (eventId == 22)
            {
                JObject jobj = JObject.Parse(json);
               
                var capture = jobj.Value<string>("Capture");
                if (CaptureId == capture)
                {
                    _screenWidth = jobj.Value<int>("Width");
                    _screenHeight = jobj.Value<int>("Height");

                    string prefix = DesktopOrWindowId.Split('_')[0];
                    if (prefix == "desktop")
                    {
                        UpdateSizeForDesktopShare();
                    }
                    else
                    {
                        UpdateSizeForWindowShare();
                    }
                   
                }
            }
        }

        public void CloseDoodleTool()
        {

        }       
    }
}
