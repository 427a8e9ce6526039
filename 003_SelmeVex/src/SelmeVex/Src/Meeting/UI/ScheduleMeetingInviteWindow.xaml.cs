/*
 * Keeps one invitation window holding text built from the current meeting's info, with a button
 * that copies it to the clipboard. ShowWindow creates the window on the first call or refreshes
 * the text of the open one. Closing clears the static instance, so the next call builds a new
 * window.
 */
using SelmeVex.Src.CustomControls;
using System;
using System.Windows;
using System.Windows.Input;

namespace SelmeVex.Src.Meeting.UI
{
    /// <summary>
    /// 会议中邀请他人：显示邀请信息（主题、入会链接、会议号、密码），可一键复制
    /// </summary>
    public partial class ScheduleMeetingInviteWindow : Window
    {
        private static ScheduleMeetingInviteWindow _singleWindow;

        /// <summary>
        /// 显示会议的邀请窗口，已显示时刷新内容并激活
        /// </summary>
        public static void ShowWindow(JMMeeting meeting)
        {
            // Without ConfInfo no text can be built, so nothing is shown or refreshed.
            if (meeting == null || meeting.ConfInfo == null)
            {
                return;
            }
            if (_singleWindow == null)
            {
                _singleWindow = new ScheduleMeetingInviteWindow();
                // Owned by the meeting window only while that window is visible, otherwise centred
                // on screen; the choice is made only at creation.
                if (meeting.MeetingWindow != null && meeting.MeetingWindow.IsVisible)
                {
                    _singleWindow.Owner = meeting.MeetingWindow;
                }
                else
                {
                    _singleWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                }
                _singleWindow.tbxInvitation.Text = GetInvitation(meeting);
                _singleWindow.Show();
            }
            else
            {
                // An open window gets fresh text, even for another meeting, and is brought to the
                // front, keeping its position and owner.
                _singleWindow.tbxInvitation.Text = GetInvitation(meeting);
                _singleWindow.Activate();
            }
        }

        /// <summary>
        /// 邀请信息，没有密码时不含密码一行
        /// </summary>
        private static string GetInvitation(JMMeeting meeting)
        {
            string title = meeting.ConfInfo.Title;
            if (string.IsNullOrEmpty(title))
            {
                // An empty subject falls back to the creator's name put into the meeting-name
                // format.
                title = string.Format(Strings.SomeoneMeetingFormat, meeting.ConfInfo.CreatorName);
            }
            // Layout: the inviter line, a blank line, the subject, a blank line, the join prompt,
            // the link and the meeting id, plus a password line only when a password is set.
            string str = meeting.ConfInfo.CreatorName + " " + string.Format("{0} \n\n", Strings.InviteYouToJoin);
            str += string.Format("{0}：", Strings.MeetingSubject) + title + "\n\n";
            str += string.Format("{0}：\n", Strings.ClickToJoin);
            str += meeting.InvitationLink + "\n";
            str += string.Format("{0}：", Strings.MeetingId) + meeting.MeetingIdFormat(false);
            if (!string.IsNullOrEmpty(meeting.ConfInfo.Password))
            {
                str += "\n" + string.Format("{0}：", Strings.Password) + meeting.ConfInfo.Password;
            }
            return str;
        }

        public ScheduleMeetingInviteWindow()
        {
            InitializeComponent();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            _singleWindow = null;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {//支持拖动
            base.OnMouseLeftButtonDown(e);
            DragMove();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnCopy_Click(object sender, RoutedEventArgs e)
        {
            // Copies the text box as it is now, not a newly built invitation.
            Clipboard.SetDataObject(tbxInvitation.Text);
            string icon = "pack://application:,,,/Res/MeetingIcon/success-56.png";
            MessageWindow.ShowOnWindow(this, icon, Strings.Get("STRING_InvitationCopiedToClipboard"), 2);
        }
    }
}
