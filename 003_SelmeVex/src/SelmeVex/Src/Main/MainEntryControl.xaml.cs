/*
 * Main home-screen control. It shows the signed-in user's name on the top-left button, opens a
 * popup of account actions, and launches meeting windows. UpdateUI runs on every
 * NicknameChangedAction and falls back to the client's user id when the nickname is empty. Popup
 * actions close the popup before opening their window. Logout asks for confirmation and leaves the
 * meeting first when one is in progress. The all-meetings window is kept in a field so repeated
 * clicks reuse one instance until it closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using JCSDK;
using SelmeVex.Src.CustomControls;
using SelmeVex.Src.Meeting;
using SelmeVex.Src.Settings;
using SelmeVex.Src;
using MahApps.Metro.Controls;
using SelmeVex.Utils;
using SelmeVex.Src.Meeting.Schedule;

namespace SelmeVex.Src.Main
{
    /// <summary>
    /// MainEntryControl.xaml 的交互逻辑
    /// </summary>
    public partial class MainEntryControl : UserControl
    {
        private Meeting.Schedule.AllMeetingWindow _allMeetingWindow;

        /// <summary>
        /// 点击加入会议按钮
        /// </summary>
        public System.Action JoinMeetingAction;

        public MainEntryControl()
        {
            InitializeComponent();
            // Every nickname change re-runs UpdateUI so the top-left button follows it.
            JCAccountManager.Shared.NicknameChangedAction += UpdateUI;
        }

        public void UpdateUI()
        {
            // A null or empty nickname falls back to Client.userId.
            if (String.IsNullOrEmpty(JCAccountManager.Shared.Nickname))
            {
                topLeftButton.Content = JCManager.Shared().Client.userId;
            }
            else
            {
                topLeftButton.Content = JCAccountManager.Shared.Nickname;
            }
        }

        private void btnPerson_Click(object sender, RoutedEventArgs e)
        {
            // tbNickname is updated only when a nickname exists, so an empty nickname leaves its
            // previous text in place.
            if (!String.IsNullOrEmpty(JCAccountManager.Shared.Nickname))
            {
                tbNickname.Text = JCAccountManager.Shared.Nickname;
            }

            //设置“关于”子标题为当前程序版本
            AboutBtn.SecondText = AppDefine.AppVersion;

            //更改用户名标题
            if (JCManager.Shared().LoginType == JMLoginType.Phone)
            {
                UserNameBtn.SetResourceReference(ContentProperty, "STRING_PhoneNumber");
            }
            if (JCManager.Shared().LoginType == JMLoginType.Business)
            {
                UserNameBtn.SetResourceReference(ContentProperty, "STRING_UserName");
            }
            //设置账号用户名
            UserNameBtn.SecondText = JCManager.Shared().Client.userId;

            popup.IsOpen = true;
        }
        
        private void btnEditName_Click(object sender, RoutedEventArgs e)
        {
            popup.IsOpen = false;
            EditNameWindow editNameWindow = new EditNameWindow();
            // The main window owns the dialog, and ShowDialog blocks until it closes.
            editNameWindow.Owner = Application.Current.MainWindow;
            editNameWindow.ShowDialog();
        }

        private void btnFeedback_Click(object sender, RoutedEventArgs e)
        {
            popup.IsOpen = false;
            FeedbackWindow feedbackWindow = new FeedbackWindow();
            feedbackWindow.Owner = Application.Current.MainWindow;
            feedbackWindow.ShowDialog();
        }

        private void btnAbout_Click(object sender, RoutedEventArgs e)
        {
            popup.IsOpen = false;
            AboutWindow.ShowSingle();
        }

        private void btnLogout_Click(object sender, RoutedEventArgs e)
        {
            // During a meeting, logout needs confirmation. Cancel returns with the popup still
            // open; OK leaves the meeting and then logs out.
            if (Meeting.JMMeetingManager.Shared.InMeeting())
            {
                MessageBoxResult result = JMMessageBox.Show(Window.GetWindow(this), Strings.Get("STRING_SureToLogout"), null, MessageBoxButton.OKCancel, Strings.Logout);
                if (result == MessageBoxResult.OK)
                {
                    Meeting.JMMeetingManager.Shared.LeaveMeeting();
                }
                else
                {
                    return;
                }
            }
            JCManager.Shared().Client.logout();
            popup.IsOpen = false;
        }

        private void btnNewMeeting_Click(object sender, RoutedEventArgs e)
        {//新会议
            // The settings window is closed after the create window is shown.
            ConfPresettingView.ShowCreateMeetingWindow();
            SelmeVex.Src.Settings.JMSetting.CloseSettingWindow();
        }

        private void btnJoinMeeting_Click(object sender, RoutedEventArgs e)
        {//加入会议
            JoinMeetingAction?.Invoke();
            SelmeVex.Src.Settings.JMSetting.CloseSettingWindow();
        }

        private void btnScheduleMeeting_Click(object sender, RoutedEventArgs e)
        {//预定会议
            Meeting.Schedule.ScheduleMeetingWindow.ShowWindowForNewSchedule();
        }

        private void btnSetting_Click(object sender, RoutedEventArgs e)
        {//设置
            popup.IsOpen = false;
            // Opening settings first closes any join or create window.
            ConfPresettingView.CloseJoinOrCreateWindow();
            SelmeVex.Src.Settings.JMSetting.ShowSettingWindow(Window.GetWindow(this));
        }

        private void CheckUpdateBtn_Click(object sender, RoutedEventArgs e)
        {
            AppVersionHelper.Check();
        }

        private void PersonalCenterBtn_Click(object sender, RoutedEventArgs e)
        {
            popup.IsOpen = false;
            PersonalCenterWindow personalCenterWindow = new PersonalCenterWindow();
            // Each click opens a new, non-modal personal center window.
            personalCenterWindow.Show();
        }

        private void ChangePasswordBtn_Click(object sender, RoutedEventArgs e)
        {
            popup.IsOpen = false;
            ChangePasswordWindow changePasswordWindow = new ChangePasswordWindow();
            changePasswordWindow.ShowDialog(Window.GetWindow(this));
        }

        private void btnAllMeeting_Click(object sender, RoutedEventArgs e)
        {
            // An existing window is only activated. Its Closed handler clears the field, so the
            // next click creates a fresh window owned by this control's window.
            if (_allMeetingWindow != null)
            {
                _allMeetingWindow.Activate();
                return;
            }
            _allMeetingWindow = new AllMeetingWindow();
            _allMeetingWindow.Closed += (object obj, EventArgs eve) =>
            {
                _allMeetingWindow = null;
            };
            _allMeetingWindow.Owner = Window.GetWindow(this);
            _allMeetingWindow.Show();
        }
    }
}
