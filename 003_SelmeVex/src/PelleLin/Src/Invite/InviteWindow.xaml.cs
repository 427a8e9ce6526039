/*
 * Shows an incoming meeting invitation near the bottom-right of the screen and settles it either
 * by raising Join or by rejecting the conference through RejectCandidate. AutoAnswer picks the
 * mode. In one mode a three-second countdown raises Join by itself. In the other, Join and Reject
 * buttons are shown and a sixty-second timer rejects and closes the window if neither is clicked.
 * Only one DispatcherTimer runs at a time, because every start or click stops the previous one
 * first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using PelleLin.Src.Conference;

namespace PelleLin.Src.Invite
{
    /// <summary>
    /// InviteWindow.xaml 的交互逻辑
    /// </summary>
    public partial class InviteWindow : Window
    {
        /// <summary>
        /// Raised with this window when the user joins or the countdown ends; the window does not
        /// close itself.
        /// </summary>
        public event JoinHandler Join;

        private DispatcherTimer mTimer;
        private int second;

        /// <summary>
        /// Passed to RejectCandidate when the invitation is declined or times out.
        /// </summary>
        public string confNumber;
        public string ConfPassword;

        private string _inviteInfo;
        public string inviteInfo
        {
            set
            {
                _inviteInfo = value;
                this.tbInfo.Text = _inviteInfo;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Closing does not stop a running DispatcherTimer, so clearing the subscribers keeps a
            // later tick from raising Join.
            this.Join = null;
            this.Topmost = false;
            base.OnClosed(e);
        }

        public InviteWindow()
        {
            InitializeComponent();
            this.ShowInTaskbar = false;
            Rect area = SystemParameters.WorkArea;
            // Places the window 20 pixels in from the right and bottom, measured against the work
            // area's size.
            this.Left = area.Width - this.Width - 20;
            this.Top = area.Height - this.Height - 20;
        }

        /// <summary>
        /// Returns the first open InviteWindow, or null when none is open.
        /// </summary>
        public static InviteWindow CurrentWindow()
        {
            InviteWindow window = null;
            foreach (var item in Application.Current.Windows)
            {
                if (item is InviteWindow)
                {
                    window = (InviteWindow)item;
                    break;
                }
            }
            return window;
        }

        public void WarningLayout(bool warning)
        {
            if (warning)
            {
                // Appends a busy notice and hides the buttons; no timer is started.
                this.tbInfo.Text = _inviteInfo + "，您正在会议中，请稍后查看会议列表";
                this.spButtons.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.spButtons.Visibility = Visibility.Visible;
            }
        }

        public void AutoAnswer(bool auto)
        {
            if (auto)
            {
                this.spButtons.Visibility = Visibility.Collapsed;
                this.tbWarning.Visibility = Visibility.Visible;
                this.StartTimerWithAutoAnswer();
            }
            else
            {
                this.spButtons.Visibility = Visibility.Visible;
                this.tbWarning.Visibility = Visibility.Collapsed;
                this.StartTimer();
            }
        }

        private void StartTimerWithAutoAnswer()
        {
            if (mTimer != null)
            {
                mTimer.Stop();
                mTimer = null;
            }
            // Trace: the text shows 3, the first two ticks show 2 and then 1, and the third tick,
            // about three seconds in, stops the timer and raises Join.
            second = 3;
            this.tbWarning.Text = "您将在 " + second + " 秒之后主动加入会议...";
            mTimer = new DispatcherTimer();
            mTimer.Interval = TimeSpan.FromSeconds(1);
            mTimer.Tick += (s, ee) =>
            {
                second--;
                if (second == 0)
                {
                    mTimer.Stop();
                    mTimer = null;

                    if (Join != null) { Join(this); }
                }
                else
                {
                    this.tbWarning.Text = "您将在 " + second + " 秒之后主动加入会议...";
                }
            };
            mTimer.Start();
        }

        private void StartTimer()
        {
            if (mTimer != null)
            {
                mTimer.Stop();
                mTimer = null;
            }
            mTimer = new DispatcherTimer();
            mTimer.Interval = TimeSpan.FromSeconds(60);
            mTimer.Tick += (s, ee) =>
            {
                // If there is no response within a minute, the invitation is rejected and the
                // window closes.
                mTimer.Stop();
                mTimer = null;
                JCConfManager.Shared.Conference.RejectCandidate(confNumber);
                this.Close();
            };
            mTimer.Start();
        }

        private void btnReject_Click(object sender, RoutedEventArgs e)
        {
            if (mTimer != null)
            {
                mTimer.Stop();
                mTimer = null;
            }
            JCConfManager.Shared.Conference.RejectCandidate(confNumber);
            this.Close();
        }

        private void btnJoin_Click(object sender, RoutedEventArgs e)
        {
            if (mTimer != null)
            {
                mTimer.Stop();
                mTimer = null;
            }
            // Closing the window is left to the subscribers.
            if (Join != null) { Join(this); }
        }
    }
}
