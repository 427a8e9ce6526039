/*
 * A floating toolbar for screen sharing, kept as one shared instance through sharedInstance and
 * singleton and centred at the top of the monitor chosen by SetScreenIndex. Mute, member-list,
 * new-share and whiteboard actions go to the current conference window, and the doodle button is
 * sent as a DoodleButtonClick message for the doodle overlay. The stop button ends either a
 * remote-control session or the share itself. A two-second timer keeps sliding the bar up unless
 * the pointer is over the buttons, and hovering the ID strip brings it back down and restarts the
 * timer. Closing ends capture and the share, or closes the attached whiteboard, and clears
 * singleton.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using GalaSoft.MvvmLight.Messaging;
using PelleLin.Src.Conference;
using PelleLin.Src.Conference.Doodle;
using PelleLin.Src.Conference.Main;
using PelleLin.Src.RemoteDesktop;
using SelmeVex.Src.Meeting.UI;
using SelmeVex.Utils;
using Thickness = System.Windows.Thickness;

namespace PelleLin.Src.Conference.ScreenShare
{
    /// <summary>
    /// ScreenShareMenuWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ScreenShareMenuWindow
    {
        /// <summary>
        /// Messenger token; ScreenShareDoodleWindow registers on this same field, so both sides
        /// stay paired.
        /// </summary>
        public static readonly String DoodleButtonClick = "DoodleButtonClick";
        /// <summary>
        /// True while the pointer is over the button row, which stops the timer tick from hiding
        /// the bar.
        /// </summary>
        private bool _topButtonStopUp = false;
        public int ScreenIndex
        {
            get;
            set;
        }

        /// <summary>
        /// windowId must not be null. "desktop_&lt;n&gt;" selects monitor n, or 0 when n is past
        /// the last monitor. Otherwise the number after the last underscore is read as a window
        /// handle and its monitor is found, while a zero handle leaves ScreenIndex unchanged. Set
        /// this before the buttons are laid out, because gdBtns_SizeChanged reads ScreenIndex.
        /// </summary>
        public void SetScreenIndex(string windowId)
        {
            if (windowId.Split('_')[0] == "desktop")
            {
                ScreenIndex = int.Parse(windowId.Split('_').Last());
                if (ScreenIndex >= System.Windows.Forms.Screen.AllScreens.Count())
                {
                    ScreenIndex = 0;
                }
            }
            else
            {
                var split = windowId.LastIndexOf("_");
                var s = windowId.Substring(split + 1);
                var hWnd = new IntPtr(Int32.Parse(s));
                if (hWnd == IntPtr.Zero)
                {
                    return;
                }
                var currentScreen = System.Windows.Forms.Screen.FromHandle(hWnd);
                for (int i = 0; i < System.Windows.Forms.Screen.AllScreens.Count(); i++)
                {
                    if (currentScreen.Equals(System.Windows.Forms.Screen.AllScreens[i]))
                    {
                        ScreenIndex = i;
                        break;
                    }
                }
            }
        }

        public Whiteboard Whiteboard
        {
            get;
            set;
        } 

        private string _remoteSessionId;
        /// <summary>
        /// A null or empty id returns the bar to the plain sharing state. A session id shows the
        /// stop-remote button, relabels the stop button, and names the controlling participant when
        /// the session is found. Both branches read ConfNumber, so _confNumber must already be set.
        /// </summary>
        public void SetRemoteSessionId(string sessionId)
        {
            _remoteSessionId = sessionId;
            if (string.IsNullOrEmpty(_remoteSessionId))
            {
                btnStopRemote.Visibility = Visibility.Collapsed;
                btnStop.Content = "停止共享";
                idTextBlock.Text = string.Format("ID: {0}", ConfNumber);
            }
            else
            {
                btnStopRemote.Visibility = Visibility.Visible;
                btnStop.Content = "退出远程";
                var session = JCRemoteDesktop.GetSession(sessionId);
                if (session != null)
                {
                    var userName = JCConfManager.Shared.GetParticipant(session.PeerUserId).DisplayName;
                    idTextBlock.Text = String.Format("ID: {0}  {1}正在远程控制您的桌面", ConfNumber, userName);
                }
            }
        }

        /// <summary>
        /// Receiver layout: hides the sharing-only controls so that the mute buttons, member list
        /// and ID remain, and rounds the ID strip's bottom corners.
        /// </summary>
        public void SetReceiver()
        {
            newShareButton.Visibility =
                btnStopRemote.Visibility =
                    whiteBoardButton.Visibility =
                        btnStop.Visibility = Visibility.Collapsed;
            conferenceIdBorder.CornerRadius = new CornerRadius(0, 0, 6, 6);
        }
		private string _confNumber;

		/// <summary>
		/// sharedInstance creates this lazily, and OnClosing resets it to null so the next call
		/// builds a new bar. The doodle window reads it to change the bar's owner.
		/// </summary>
		internal static volatile ScreenShareMenuWindow singleton;

		public static ScreenShareMenuWindow sharedInstance()
		{
			if (singleton == null)
			{
				singleton = new ScreenShareMenuWindow();
			}
			return singleton;
		}

		/// <summary> 会议窗口的数据上下文 </summary>
		private ConferenceDataContext ViewModel
		{
			get { return ConferenceWindow.CurrentWindow().ViewModel; }
		}

        /// <summary>
        /// Puts dashes after the third and sixth digits, so "123456789" becomes "123-456-789".
        /// _confNumber must be non-null and at least six characters long, or Insert throws.
        /// </summary>
        private string ConfNumber
        {
            get
            {
                return _confNumber.Insert(3, "-").Insert(7, "-");
            }
        }

        /// <summary>
        /// Ticks every two seconds for as long as it runs; TopBar_MouseEnter restarts it, so the
        /// first hide after a hover comes two seconds later.
        /// </summary>
        private DispatcherTimer _mouseDontMoveTimer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(2) };
        private MouseHook _mouseHook = new MouseHook();

        /// <summary>
        /// The data context comes from the current conference window, which must exist when the bar
        /// is built. The ID text is filled only when conference info is already present.
        /// </summary>
        public ScreenShareMenuWindow()
        {
            InitializeComponent();
            ScreenIndex = 0;
            DataContext = ViewModel;
            if (ViewModel.ConferenceInfo != null)
            {
                _confNumber = ViewModel.ConferenceInfo.ConfNumber;
                idTextBlock.Text = string.Format("ID: {0}", ConfNumber);
            }

            _mouseDontMoveTimer.Tick += MouseDontMoveTimer_Tick;
            _mouseDontMoveTimer.Start();
        }

        /// <summary>
        /// Slides the grid 56 units up over 100 ms on every tick, unless the pointer is on the
        /// button row.
        /// </summary>
        private void MouseDontMoveTimer_Tick(object sender, EventArgs e)
        {
            if (!_topButtonStopUp)
            {
                var animation = new ThicknessAnimation()
                {
                    To = new Thickness(0, -56, 0, 0),
                    Duration = TimeSpan.FromMilliseconds(100)
                };
                toolBarGrid.BeginAnimation(MarginProperty, animation);
            }
            
        }

        /// <summary>
        /// With a whiteboard attached, only the whiteboard is closed. Otherwise capture is turned
        /// off, and the conference share is ended when this participant is the screen sharer.
        /// Clearing singleton lets sharedInstance build a fresh bar.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (Whiteboard != null)
            {
                Whiteboard.Close();
            }
            else
            {
                SelmeVex.JCManager.Shared().MediaDevice.enableScreenOrWindowCapture(false, ViewModel.ShareScreenId);
                var currentConf = JCConfManager.Shared.Conference.ConferenceInfo;
                if (currentConf != null && currentConf.ScreenUserId == currentConf.SelfParticipant.UserId)
                {
                    JCConfManager.Shared.Conference.EnableScreenShare(false, ViewModel.ShareScreenId, null);
                }
            }
            singleton = null;
        }

        /// <summary>
        /// Matches the window width to the button row and centres it at the top of the chosen
        /// monitor, converting physical pixels with the primary screen's ratio. Example with a
        /// ratio of 1, a screen at X 0 that is 1920 wide, and a 400-wide bar: Left = (1920 - 400) /
        /// 2 = 760.
        /// </summary>
        private void gdBtns_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Width = gdBtns.ActualWidth;
            var sW = SystemParameters.PrimaryScreenWidth;
            var pw = WindowsApi.PrimaryScreenWidth();
            var rect = System.Windows.Forms.Screen.AllScreens[ScreenIndex].Bounds;
            Left = rect.X * sW / pw + (rect.Width * sW / pw - Width)/2;
            Top = rect.Top * sW / pw;
        }

		private void muteButton_Click(object sender, RoutedEventArgs e)
		{
			if (ConferenceWindow.CurrentWindow() != null)
			{
                ConferenceWindow.CurrentWindow().EnableAudio();
			}
		}

        private void btnDidMute_OnClick(object sender, RoutedEventArgs e)
        {
            if (ConferenceWindow.CurrentWindow() != null)
            {
                ConferenceWindow.CurrentWindow().BtnDidMute();
            }
        }

		private void managerButton_Click(object sender, RoutedEventArgs e)
		{
			ConferenceWindow.CurrentWindow().WindowState = WindowState.Normal;
			ConferenceWindow.CurrentWindow().SwitchMemberList();
		}

		private void newShareButton_Click(object sender, RoutedEventArgs e)
		{
            ConferenceWindow.CurrentWindow().ShowScreenListWindow();
		}

        /// <summary>
        /// Ends the remote session and returns the bar to the plain sharing state; does nothing
        /// when no session is set.
        /// </summary>
        private void btnStopRemote_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(_remoteSessionId))
            {
                JCRemoteDesktop.Term(_remoteSessionId);
                SetRemoteSessionId(null);
            }
        }

		private void pauseShareButton_Click(object sender, RoutedEventArgs e)
		{
            MyMessageBox.ShowNotImplementation();
		}

        private void doodleButton_Click(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Send<String>("", DoodleButtonClick);
        }

        private void MoreButton_Click(object sender, RoutedEventArgs e)
        {
            MyMessageBox.ShowNotImplementation();
        }

        /// <summary>
        /// With a remote session active, only that session ends and the bar stays open. Otherwise
        /// the bar closes, and OnClosing stops the share. In both cases the cache held by
        /// DoodleControl.CurrentControl is cleared, so old drawings are not replayed on a later
        /// share.
        /// </summary>
        public void stopShareButton_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(_remoteSessionId))
            {
                JCRemoteDesktop.Term(_remoteSessionId);
                SetRemoteSessionId(null);
            }
            else
                Close();
            
            DoodleControl.CurrentControl.DoodlePresenter.DoodleActionCaches.Clear();
        }

        /// <summary>
        /// Sets the flag that reopens a whiteboard once the share has closed, then runs the normal
        /// stop path.
        /// </summary>
        private void WhiteBoardButton_Click(object sender, RoutedEventArgs e)
        {
            JCConfManager.Shared.OpenWhiteBoardAfterClosed = true;
            stopShareButton_Click(null, null);
        }

        private void Button_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            _topButtonStopUp = true;
        }

        private void Button_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            _topButtonStopUp = false;
        }

        /// <summary>
        /// Hovering the ID strip slides the bar back into view and restarts the hide timer, so the
        /// bar hides again two seconds later unless the buttons are hovered.
        /// </summary>
        private void TopBar_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            var animation = new ThicknessAnimation()
            {
                To = new Thickness(0),
                Duration = TimeSpan.FromMilliseconds(100)
            };
            toolBarGrid.BeginAnimation(MarginProperty, animation);

            _mouseDontMoveTimer.Stop();
            _mouseDontMoveTimer.Start();
        }
    }
}
