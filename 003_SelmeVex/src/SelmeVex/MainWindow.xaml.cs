/*
 * The main window hosts the screens before and after login: the choice of login kind (phone or
 * business account, or joining a meeting as a guest), the login control, and after LoginOk the home
 * screen. A logout returns to the choice. A saved auto-login runs once at start-up. As
 * ISingleInstanceApp it comes to the front when the app is started again.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using JCSDK;
using SelmeVex.Src.CustomControls;
using SelmeVex.Src.Main;
using SelmeVex.Src.Meeting;

namespace SelmeVex
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window, ISingleInstanceApp
    {
        /// <summary>
        /// Holds the handler subscribed for the start-up auto-login, so that the same delegate can
        /// be removed after the first result arrives; it is non-null only while that auto-login is
        /// still pending.
        /// </summary>
        private JCManager.LoginEvent _autoLoginEvent;

        public MainWindow()
        {
            InitializeComponent();

            Icon = AppDefine.AppIcon;
            signUpLoginControl.LoginOk += ShowMainEntry;
            signUpLoginControl.BackButtonClick += ShowLoginChoice;
            mainEntryControl.JoinMeetingAction += ConfPresettingView.ShowJoinMeetingWindow;
            JCManager.Shared().OnLogoutEvent += OnLogout;

            //自动登录
            _autoLoginEvent = OnAutoLogin;
            // The handler is subscribed before AutoLogin() is called, so a result raised during
            // that call still reaches OnAutoLogin.
            JCManager.Shared().OnLoginEvent += _autoLoginEvent;
            // A false return means no auto-login result will be handled, so the handler is dropped
            // at once; otherwise the choice panel stays disabled until OnAutoLogin enables it
            // again.
            if (!JCManager.Shared().AutoLogin())
            {
                JCManager.Shared().OnLoginEvent -= _autoLoginEvent;
                _autoLoginEvent = null;
            }
            else
            {
                spLoginChoice.IsEnabled = false;
            }
        }

        /// <summary>
        /// Runs once: it unsubscribes itself first, so later logins made through signUpLoginControl
        /// never pass through here. On failure the choice panel stays visible and enabled, and only
        /// the error is shown.
        /// </summary>
        private void OnAutoLogin(bool result, JCClient.JCClientReason reason)
        {
            JCManager.Shared().OnLoginEvent -= _autoLoginEvent;
            _autoLoginEvent = null;
            spLoginChoice.IsEnabled = true;
            if (result)
            {
                ShowMainEntry();
            }
            else
            {
                // The reason enum is formatted into Strings.ErrorCodeFormat as the message body.
                JMMessageBox.Show(this, string.Format(Strings.ErrorCodeFormat, reason), Strings.LoginFailedTitle, MessageBoxButton.OK, null);
            }
        }

        private void ShowLoginChoice()
        {
            signUpLoginControl.Visibility = Visibility.Collapsed;
            mainEntryControl.Visibility = Visibility.Collapsed;
            spLoginChoice.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Both LoginOk and a successful auto-login end here. UpdateUI runs before the control is
        /// made visible, and the meeting log is refreshed for the account that has just logged in.
        /// </summary>
        private void ShowMainEntry()
        {
            spLoginChoice.Visibility = Visibility.Collapsed;
            signUpLoginControl.Visibility = Visibility.Collapsed;
            mainEntryControl.UpdateUI();
            mainEntryControl.Visibility = Visibility.Visible;
            JMMeetingManager.Shared.RefreshMeetingLog(); //读取本账号的会议记录
        }

        /// <summary>
        /// Clearing the meeting records comes before showing the choice panel, so the next account
        /// starts with none. A reason of NONE shows no message; any other reason shows
        /// LogoutedDescription.
        /// </summary>
        private void OnLogout(JCClient.JCClientReason reason)
        {
            JMMeetingManager.Shared.Clear(); //清除上个账号的会议记录
            ShowLoginChoice();
            if (reason != JCClient.JCClientReason.NONE)
            {
                JMMessageBox.Show(this, Strings.LogoutedDescription, null, MessageBoxButton.OK, null);
            }
        }

        private void btnPhoneNumberLogin_Click(object sender, RoutedEventArgs e)
        {
            spLoginChoice.Visibility = Visibility.Collapsed;
            signUpLoginControl.ShowPhoneNumberLoginUI();
            signUpLoginControl.Visibility = Visibility.Visible;
        }

        private void btnBusinessAccountLogin_Click(object sender, RoutedEventArgs e)
        {
            spLoginChoice.Visibility = Visibility.Collapsed;
            signUpLoginControl.ShowBusinessAccountLoginUI();
            signUpLoginControl.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Reachable without any login, because the choice panel is where this button lives.
        /// </summary>
        private void btnJoinMeeting_Click(object sender, RoutedEventArgs e)
        {//未登录时以游客身份加入会议
            JoinMeetingWindow.ShowSingle();
        }

        /// <summary>
        /// Only an OK answer lets the window close while in a meeting; Cancel or dismissing the box
        /// sets e.Cancel. After OK the meeting is left before base closing runs.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (JMMeetingManager.Shared.InMeeting())
            {
                if (JMMessageBox.Show(this, Strings.QuitAppIfInMeetingDescription, null, MessageBoxButton.OKCancel, Strings.Quit) != MessageBoxResult.OK)
                {
                    e.Cancel = true;
                    return;
                }
                JMMeetingManager.Shared.LeaveMeeting();
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Called on the UI thread by SingleInstance when another start-up sends its command line;
        /// the args are ignored. A minimized window is restored before Activate, and the method
        /// always returns true.
        /// </summary>
        public bool SignalExternalCommandLineArgs(IList<string> args)
        {
            Show();
            if (WindowState == WindowState.Minimized)
            {
                WindowState = WindowState.Normal;
            }
            Activate();
            return true;
        }
    }
}
