/*
 * Hosts a drawing control in a single shared whiteboard window together with a separate floating
 * toolbar that the window owns. The toolbar is created on Loaded and placed on the monitor that
 * holds the window. Later calls to ShowDoodleTool toggle its visibility, and closing the window
 * closes the toolbar. Screen bounds are scaled by SystemParameters.PrimaryScreenWidth /
 * WindowsApi.PrimaryScreenWidth() before they are used as Left/Top values. sharedInstance keeps
 * one window at a time and replaces it after it closes.
 */
using System;
using SelmeVex.Src.Doodle;
using SelmeVex.Src.Doodle.ToolBar;
using System.Windows.Forms;
using SelmeVex.Utils;
using System.Windows.Media;
using System.Windows.Interop;
using System.Windows;
using ToolBar = SelmeVex.Src.Doodle.ToolBar.ToolBar;
namespace SelmeVex.Src.Meeting.UI
{
    /// <summary>
    /// Whiteboard.xaml 的交互逻辑
    /// </summary>
    public partial class Whiteboard
    {
        public Whiteboard()
        {
            InitializeComponent();
            Load();
        }

        private void Load()
        {
            // Caps the window at the work-area size plus 7 units each way and routes the custom
            // maximize button to the toggle below.
            this.MaxHeight = SystemParameters.WorkArea.Height+7;
            this.MaxWidth = SystemParameters.WorkArea.Width+7;
            WindowBtns.MaxBtnClick += MaxBtnClick;
        }

        private void MaxBtnClick()
        {
            // Only toggles between Maximized and Normal; a click while the window is Minimized
            // changes nothing.
            if (WindowState == System.Windows.WindowState.Maximized)
            {
                WindowState = System.Windows.WindowState.Normal;
            }
            else if (WindowState == System.Windows.WindowState.Normal)
            {
                WindowState = System.Windows.WindowState.Maximized;
            }
        }

        /// <summary>
        /// 显示在第几个屏幕上
        /// </summary>
        /// <param name="screenindex">新的屏幕序号</param>
        public void ShowInScreen(int screenindex)
        {
            var winWidth = SystemParameters.PrimaryScreenWidth;
            var screenWidth = WindowsApi.PrimaryScreenWidth();
            //获取窗口所在的显示器矩形
            System.Drawing.Rectangle screenRect = Screen.AllScreens[screenindex].Bounds;
            // Centres the window on the chosen screen in scaled units. With winWidth 1280,
            // screenWidth 1920, a screen at X=1920 with width 1920, and a window Width of 800:
            // Left = 1280 + (1280 − 800)/2 = 1520. The horizontal ratio is also applied to the
            // vertical values.
            this.Left = (screenRect.X * winWidth / screenWidth) + ((screenRect.Width * winWidth / screenWidth) - this.Width) / 2;
            this.Top = (screenRect.Y * winWidth / screenWidth) + ((screenRect.Height * winWidth / screenWidth) - this.Height) / 2;
            this.Show();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Closes the owned toolbar together with the window and clears the field.
            base.OnClosing(e);
            if (_toolBar != null)
            {
                _toolBar.Close();
                _toolBar = null;
            }
        }

        /// <summary>
        /// Null means no toolbar exists yet. Non-null means one was created and is either visible
        /// or hidden.
        /// </summary>
        private ToolBar _toolBar;
        /// <summary>
        /// 显示画图工具
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

            // Runs on Loaded, when the window handle used to find its monitor is available.
            ShowDoodleTool();

            ucDoodle.DoodleEnabled(true);
        }



        /// <summary>
        /// 显示画笔工具
        /// </summary>
        public void ShowDoodleTool()
        {
            if (_toolBar == null)
            {
                _toolBar = new ToolBar();
                _toolBar.Owner = this;
                _toolBar.DoodleView = ucDoodle;
                // The toolbar's mouse button turns annotation off on the shared drawing control.
                _toolBar.MouseBtn.Click += (sender, e) => { _toolBar.DoodleView.AnnotationMode = DoodleControl.AnnotationModes.None; };
                var hwnd = new WindowInteropHelper(this).Handle;
                var screenIndex = WindowsApi.GetScreenIndex(hwnd);
                System.Drawing.Rectangle screenRect = Screen.AllScreens[screenIndex].Bounds;

                double winWidth = SystemParameters.PrimaryScreenWidth;
                double screenWidth = WindowsApi.PrimaryScreenWidth();
                _toolBar.Top = (screenRect.Top * winWidth / screenWidth) + ((screenRect.Height * winWidth / screenWidth) - _toolBar.Height) / 2;
                // Vertically centred but placed one fifth of the free width from the left. With a
                // scaled width of 1280 and a toolbar 80 wide, Left = screen left + 240.
                _toolBar.Left = (screenRect.Left * winWidth / screenWidth) + ((screenRect.Width * winWidth / screenWidth) - _toolBar.Width) / 5;
                _toolBar.Show();

            }
            else
            {
                // Once the toolbar exists, calls only flip it between Visible and Hidden.
                if (_toolBar.Visibility == System.Windows.Visibility.Visible)
                {
                    _toolBar.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    _toolBar.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }

        private void MetroWindow_StateChanged(object sender, EventArgs e)
        {
            switch (WindowState)
            {
                case WindowState.Maximized:
                    // The extra margin applies only while maximized and is reset in Normal;
                    // Minimized leaves the margin unchanged.
                    mainBorder.Margin = new Thickness(6.5, 6.5, 0, 0);
                    break;
                case WindowState.Normal:
                    mainBorder.Margin = new Thickness(0); ;
                    break;
            }
        }


        private void MetroWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Uses the control's actual rendered size after the resize so the canvas matches what
            // is displayed.
            double width = this.ucDoodle.ActualWidth;
            double height = this.ucDoodle.ActualHeight;

            this.ucDoodle.SetDoodleCanvasSize(width, height);

        }

        private static Whiteboard _instance;

        /// <summary>
        /// 白板窗口是否已显示（只取过实例、还没显示的不算；关闭后为false）
        /// </summary>
        public static bool IsExist
        {
            // Returns false before Show, because IsLoaded is still false at that point.
            get { return _instance != null && _instance.IsLoaded; }
        }

        /// <summary>
        /// 会议中只有一个白板窗口，关闭后下次取到的是新窗口
        /// </summary>
        public static Whiteboard sharedInstance()
        {
            if (_instance == null)
            {
                _instance = new Whiteboard();
                // Clearing the field on Closed makes the next call build a new window, since a
                // closed WPF window cannot be shown again.
                _instance.Closed += (sender, e) => { _instance = null; };
            }
            return _instance;
        }

        /// <summary>
        /// 关闭画笔工具
        /// </summary>
        public void CloseDoodleTool()
        {
            if (_toolBar != null)
            {
                _toolBar.Close();
                _toolBar = null;
            }
        }
    }
}
