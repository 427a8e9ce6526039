/*
 * Shows short topmost notices with no taskbar entry, with an optional icon, an auto-hide timer,
 * and buttons that open the recording directory or close the notice. The `Show` overloads all lead
 * to one method that clamps the screen index and places the notice on that monitor. `ShowOnWindow`
 * places it over an owner instead, and falls back to screen 0 when the owner is missing or hidden.
 * Position is not fixed when the notice is created: `OnRender` recomputes it from the owner or the
 * screen bounds on every render.
 */
using SelmeVex.Src.Settings;
using SelmeVex.Utils;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace SelmeVex.Src.CustomControls
{
    /// <summary>
    /// MessageWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MessageWindow : Window
    {
        public MessageWindow()
        {
            InitializeComponent();
        }
        /// <summary>
        /// This is the index into `Screen.AllScreens` that `OnRender` uses. `ShowOnWindow` sets
        /// it to the owner's screen, which only matters when the owner is maximized.
        /// </summary>
        int _screenIndex;

        /// <summary>
        /// `hidetime` is in seconds. A value of 0 or less starts no timer, so the notice stays
        /// until it is closed.
        /// </summary>
        public static void ShowWarning(string text, int hidetime)
        {
            string path = "pack://application:,,,/Res/MeetingIcon/warning_28.png";
            Show(path, text, hidetime, 0);
        }
        public static void Show(string text)
        {
            Show(null, text, 0, 0);
        }
        public static void Show(string imagepath, string text)
        {
            Show(imagepath, text, 0, 0);
        }
        public static void Show(string text, int hidetime, int screenindex)
        {
            Show(null, text, hidetime, screenindex);
        }
        /// <summary>
        /// The screen index is whatever `WindowsApi.GetScreenIndex` returns for the owner's native
        /// window handle; with no owner it is 0.
        /// </summary>
        public static void Show(string imagepath, string text, int hidetime, Window owner)
        {
            int screenindex = 0;
            if (owner != null)
            {
                screenindex = WindowsApi.GetScreenIndex(new System.Windows.Interop.WindowInteropHelper(owner).Handle);
            }
            Show(imagepath,text, hidetime, screenindex);
        }
        public static void Show(string imagepath, string text, int hidetime, int screenindex)
        {
            Show(imagepath, text, hidetime, screenindex, false);
        }
        public static void Show(string imagepath, string text, int hidetime, int screenindex, bool isOpenFile)
        {
            // An index past the last monitor falls back to the first. For example, 3 with two
            // screens becomes 0.
            if (screenindex >= System.Windows.Forms.Screen.AllScreens.Count())
            {
                screenindex = 0;
            }
            MessageWindow w = new MessageWindow();
            w.MessageText.Text = text;
            w._screenIndex = screenindex;
            if (isOpenFile)
            {
                w.OpenFileBtn.Visibility = Visibility.Visible;
                w.CloseBtn.Visibility = Visibility.Visible;
            }
            if (!string.IsNullOrEmpty(imagepath))
            {
                Uri uri = new Uri(imagepath);
                w.MessageImage.Source = new BitmapImage(uri);
            }
            else
            {
                w.MessageImage.Visibility = Visibility.Collapsed;
                // Without an icon, the text panel gets an even 16-unit margin on both sides.
                w.TextPanel.Margin = new Thickness(16, 0, 16, 0);
            }
            if (hidetime > 0)
            {
                w.starttimer(hidetime);
            }
            w.Topmost = true;
            w.ShowInTaskbar = false;
            w.Show();
        }

        public static void ShowWarningOnWindow(Window owner, string text, int hidetime = 2)
        {
            var imagepath = "pack://application:,,,/Res/MeetingIcon/warning_28.png";
            ShowOnWindow(owner, imagepath, text, hidetime, false);
        }
        public static void ShowOnWindow(Window owner, string text, int hidetime)
        {
            ShowOnWindow(owner, null, text, hidetime, false);
        }
        /// <summary>
        /// When an owner is visible, the notice is owned by it, so `OnRender` centres the notice
        /// over the owner.
        /// </summary>
        public static void ShowOnWindow(Window owner, string imagepath, string text, int hidetime = 2, bool isOpenFile = false)
        {
            if (owner == null || !owner.IsVisible)
            {
                Show(imagepath, text, hidetime, 0, isOpenFile);
                return;
            }
            MessageWindow w = new MessageWindow();
            w.MessageText.Text = text;
            w._screenIndex = WindowsApi.GetScreenIndex(new System.Windows.Interop.WindowInteropHelper(owner).Handle);
            if (isOpenFile)
            {
                w.OpenFileBtn.Visibility = Visibility.Visible;
                w.CloseBtn.Visibility = Visibility.Visible;
            }
            if (!string.IsNullOrEmpty(imagepath))
            {
                Uri uri = new Uri(imagepath);
                w.MessageImage.Source = new BitmapImage(uri);
            }
            else
            {
                w.MessageImage.Visibility = Visibility.Collapsed;
                w.TextPanel.Margin = new Thickness(16, 0, 16, 0);
            }
            if (hidetime > 0)
            {
                w.starttimer(hidetime);
            }
            w.Owner = owner;
            w.Topmost = true;
            w.ShowInTaskbar = false;
            w.Show();
        }

        /// <summary>
        /// Runs once: the first tick stops the timer and closes the window after `time` seconds.
        /// </summary>
        private void starttimer(int time)
        {
            DispatcherTimer hidetimer = new DispatcherTimer();
            hidetimer.Interval = TimeSpan.FromSeconds(time);
            hidetimer.Tick += (s, e) =>
                {
                    if (hidetimer != null)
                    {
                        hidetimer.Stop();
                    }
                    this.Close();
                };
            hidetimer.Start();
        }

        private void OpenFileBtn_Click(object sender, RoutedEventArgs e)
        {
            // Hands the recording directory path to the shell, which opens it.
            System.Diagnostics.Process.Start(JMSetting.Shard().RecordDirWhenRecordStart);
        }

        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Positioning happens here because `ActualWidth` is known only after layout. Screen bounds
        /// come in physical pixels and are scaled by the primary screen's logical-to-physical width
        /// ratio. Example: 1536/1920 = 0.8, so a monitor at X 1920, width 1920, gives Left = 1536 +
        /// (1536 − ActualWidth)/2. The notice sits 44 units below the owner's top, or 70 below the
        /// screen's top when there is no owner.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            if (this.Owner != null && this.Owner.IsVisible)
            {
                if (this.Owner.WindowState == WindowState.Maximized)
                {
                    double w = SystemParameters.PrimaryScreenWidth;//逻辑分辨率
                    double ww = WindowsApi.PrimaryScreenWidth(); //物理分辨率
                    
                    var bounds = System.Windows.Forms.Screen.AllScreens[_screenIndex].Bounds;
                    this.Left = bounds.X * w / ww + (bounds.Width * w / ww - this.ActualWidth) / 2;
                    this.Top = bounds.Top * w / ww + 44;
                }
                else
                {
                    this.Left = this.Owner.Left + (this.Owner.ActualWidth - this.ActualWidth) / 2;
                    this.Top = this.Owner.Top + 44;
                }
            }
            else
            {
                double w = SystemParameters.PrimaryScreenWidth;//逻辑分辨率
                double ww = WindowsApi.PrimaryScreenWidth(); //物理分辨率

                var bounds = System.Windows.Forms.Screen.AllScreens[_screenIndex].Bounds;
                this.Left = bounds.X * w / ww + (bounds.Width * w / ww - this.ActualWidth) / 2;
                this.Top = bounds.Top * w / ww + 70;
            }
        }
    }
}
