/*
 * Floating timer bar for a screen share. On load it centres itself along the top edge of the
 * screen at ScreenIndex. A one-second DispatcherTimer then updates the elapsed time, collapses the
 * button row after a few idle ticks and flips the recording button while recording is on. The
 * shared _hideSecond counter links these parts: mouse movement and Unshrink bring the buttons back
 * and pause or reset it, and leaving the border restarts it. Clicks go to ButtonAction with this
 * window and a ButtonType, and the timer stops on unload.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SelmeVex.Utils;
using System.Drawing;

using System.Windows.Threading;
using JCSDK;

namespace SelmeVex.Src.Meeting.UI
{
    /// <summary>
    /// ScreenShareControlMenu.xaml 的交互逻辑
    /// </summary>
    public partial class ScreenShareControlMenu : Window
    {

        public enum ButtonType
        {
            Stop,
            Mic,
            Camera,
            Annotate,
            Participants,
            Record,
            More
        }

        /// <summary>
        /// Receives every toolbar click together with this window; only the Stop button has a
        /// fallback, closing the window, when no handler is attached.
        /// </summary>
        public Action<ScreenShareControlMenu, ButtonType> ButtonAction;   

        /// <summary>
        /// Index into System.Windows.Forms.Screen.AllScreens; it must be set before the window
        /// loads because the Loaded handler reads it to place the window.
        /// </summary>
        public int ScreenIndex { get; set; }

        public MeetingViewModel ViewModel
        {
            get { return (MeetingViewModel)DataContext; }
            set { DataContext = value; }
        }
       
        private int _second = 0;  //计时秒数
        private DispatcherTimer _timer;    //计时器
        /// <summary>
        /// Hide countdown: -1 pauses it; otherwise each tick with the left mouse button released
        /// adds one, and the button row collapses on the tick that finds it at 3.
        /// </summary>
        private int _hideSecond ;

        public ScreenShareControlMenu()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(ScreenShareControlMenu_Loaded);
            Unloaded += new RoutedEventHandler(ScreenShareControlMenu_Unloaded);
        }

        /// <summary>
        /// Restores the collapsed buttons and resets the countdown to 0; when the buttons are
        /// already visible it does nothing, leaving the counter as it was.
        /// </summary>
        public void Unshrink()
        {
            if (Button_Stack.Visibility != Visibility.Visible)
            {
                Button_Stack.Visibility = Visibility.Visible;
                Divition.Visibility = Visibility.Visible;
                StopShareButton.Visibility = Visibility.Visible;
                _hideSecond = 0;
            }
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }

        private void ScreenShareControlMenu_Loaded(object sender, RoutedEventArgs e)
        {
            // The two primary-screen widths form a factor from Forms screen pixels to this
            // window's units. With 1536 over 1920 the factor is 0.8, so a second screen at X 1920
            // and 1920 wide gives Left = 1536 + (1536 - ActualWidth) / 2, centring the bar.
            double screenScale = SystemParameters.PrimaryScreenWidth;
            double sdkScreenscale = WindowsApi.PrimaryScreenWidth();
            Rectangle rect = System.Windows.Forms.Screen.AllScreens[ScreenIndex].Bounds;

            Left = rect.X * screenScale / sdkScreenscale + (rect.Width * screenScale / sdkScreenscale - ActualWidth) / 2;                
            Top = rect.Top * screenScale / sdkScreenscale; //上边

            // StartTimer only builds a timer when none exists, so a repeated Loaded adds no second
            // one.
            StartTimer();

            RecrodingToolTip.IsVisibleChanged += changeRecordingToolTipText;
        }

        private void changeRecordingToolTipText(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs each time the tooltip is shown or hidden, so the text follows the current
            // OnlyRecordAudio value.
            ToolTipTextBlock.Text = ViewModel.OnlyRecordAudio ? Strings.AudioIsRecording : Strings.VideoIsRecording;
        }


        private void ScreenShareControlMenu_Unloaded(object sender, RoutedEventArgs e)
        {
            StopTimer();
        }

        private void StartTimer()
        {
            if (_timer == null) //检查是否是第一次构造定时器
            {
                _second = 0;
                _timer = new DispatcherTimer
                {
                    Interval = TimeSpan.FromSeconds(1) //定时器时间间隔为1秒
                };
                _timer.Tick += timer_Tick;
                _timer.Start(); //开启计时器
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {

            _second++;
            TimeSpan timeSpan = TimeSpan.FromSeconds(_second);
            tbTime.Text = $"{timeSpan.Hours:D2}:{timeSpan.Minutes:D2}:{timeSpan.Seconds:D2}";

            // Trace: ticks with the button released take the counter 0, 1, 2, 3; the next tick
            // sees 3, collapses the buttons, sets -1 and then increments, so counting restarts at
            // 0 while the buttons stay hidden.
            if (_hideSecond >= 0)
            {
                if (Mouse.LeftButton is MouseButtonState.Released)
                {
                    if (_hideSecond == 3)
                    {
                        Button_Stack.Visibility = Visibility.Collapsed;
                        Divition.Visibility = Visibility.Collapsed;
                        StopShareButton.Visibility = Visibility.Collapsed;
                        _hideSecond = -1;
                    }

                    _hideSecond++;
                }
            }
            // Toggling IsChecked on every tick makes the recording button alternate each second
            // while RecordOn is true.
            if (ViewModel.RecordOn)
            {
                RecordingBtn.IsChecked = !RecordingBtn.IsChecked;
            }
        }

        private void StopTimer()
        {
            if (_timer != null)
            {
                _timer.Tick -= timer_Tick;
                _timer.Stop();
                // Clearing the field lets a later StartTimer build a fresh timer.
                _timer = null;
            }
        }


        private void btnStop_Click(object sender, RoutedEventArgs e)
        {
            if (ButtonAction != null)
            {
                ButtonAction(this, ButtonType.Stop);
            }
            else
            {
                Close();
            }
        }

        private void ButtonMic_Click(object sender, RoutedEventArgs e)
        {
            if (ButtonAction != null)
            {
                ButtonAction(this, ButtonType.Mic);
            }
        }

        private void ButtonCamera_Click(object sender, RoutedEventArgs e)
        {
            if (ButtonAction != null)
            {
                ButtonAction(this, ButtonType.Camera);
            }
        }

        private void ButtonAnnotate_Click(object sender, RoutedEventArgs e)
        {
            if (ButtonAction != null)
            {
                ButtonAction(this, ButtonType.Annotate);
            }
        }

        private void ButtonParticipants_Click(object sender, RoutedEventArgs e)
        {
            if (ButtonAction != null)
            {
                ButtonAction(this, ButtonType.Participants);
            }
        }

        private void ButtonRecord_Click(object sender, RoutedEventArgs e)
        {
            if (ButtonAction != null)
            {
                ButtonAction(this, ButtonType.Record);
            }
        }
        private void ButtonMore_Click(object sender, RoutedEventArgs e)
        {
            if (ButtonAction != null)
            {
                ButtonAction(this, ButtonType.More);
            }
        }
        
        private void ButtonCtrlShare_Click(object sender, RoutedEventArgs e)
        {
            btnShareCtrl.IsSelected = !btnShareCtrl.IsSelected;
        }

        private void ButtonNewShare_Click(object sender, RoutedEventArgs e)
        {
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            var point = e.GetPosition(gdMove);
            // Dragging starts only when the press falls strictly inside gdMove; exceptions from
            // DragMove are ignored.
            if (point.X > 0 && point.X < gdMove.ActualWidth && point.Y > 0 && point.Y < gdMove.ActualHeight)
            {
                try
                {
                    DragMove();
                }
                catch (Exception)
                {
                }
            }
        }

        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            // Restarts the countdown from 0, ending the -1 pause set by Window_MouseMove.
            _hideSecond = 0;
        }


        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            var point = e.GetPosition(gdMove);
            // Movement inside gdMove leaves the countdown alone; anywhere else the buttons are
            // shown and the countdown is paused at -1 until the pointer leaves the border.
            if (point.X >= 0 && point.X <= gdMove.ActualWidth && point.Y >= 0 && point.Y <= gdMove.ActualHeight)
            {
                return;
            }
            Unshrink();
            _hideSecond = -1;
        }
    }
}
