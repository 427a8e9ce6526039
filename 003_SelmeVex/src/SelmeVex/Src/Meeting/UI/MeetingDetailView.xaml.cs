/*
 * Shows one meeting's details in a WPF user control and lets the user copy an invitation text to
 * the clipboard. ShowInfo fills the title, lock marker, ID, host, password and link from a
 * meeting. The link is stored only while none is cached, so later calls keep the first link. The
 * copy button disables itself after copying, and showing the control again re-enables it.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using SelmeVex.Src.CustomControls;
using SelmeVex.Src.Meeting;

namespace SelmeVex.Src.Meeting.UI
{
    public partial class MeetingDetailView : UserControl
    {
        /// <summary>
        /// Cached invitation link; the copy handler does nothing while it is null or empty.
        /// </summary>
        private string _link;
        public MeetingDetailView()
        {
            InitializeComponent();
            IsVisibleChanged += OnVisibleChanged;
        }

        private void OnVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Resets the button only when the control becomes visible, not when it is hidden.
            if ((bool)e.NewValue)
            {
                btnCopy.IsEnabled = true;
                btnCopy.Content = Strings.CopyLink;
            }
        }

        public void ShowInfo(JMMeeting meeting)
        {
            if (meeting == null)
            {
                return;
            }
            // A missing title falls back to a text formatted from the creator's name.
            if (string.IsNullOrEmpty(meeting.ConfInfo.Title))
            {
                TitleText.Text = string.Format(Strings.SomeoneMeetingFormat, meeting.ConfInfo.CreatorName);
            }
            else
            {
                TitleText.Text = meeting.ConfInfo.Title;
            }
            LockStackPanel.Visibility = meeting.ConfInfo.Lock ? Visibility.Visible : Visibility.Collapsed;
            tbMeetingID.Text = meeting.MeetingIdFormat(false);
            tbHost.Text = meeting.ConfInfo.CreatorName;
            if (string.IsNullOrEmpty(meeting.ConfInfo.Password))
            {
                tbPasswordTitle.Visibility = Visibility.Collapsed;
                tbPassword.Visibility = Visibility.Collapsed;
            }
            else
            {
                tbPasswordTitle.Visibility = Visibility.Visible;
                tbPassword.Visibility = Visibility.Visible;
                tbPassword.Text = meeting.ConfInfo.Password;
            }
            if (string.IsNullOrEmpty(_link))
            {
                _link = meeting.InvitationLink;
                tbLink.Text = _link;
            }
        }

        private void ButtonCopyLink_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(_link))
            {
                // Builds the join phrase, a PIN line with the displayed meeting ID, then the link,
                // separated by newlines.
                Clipboard.SetDataObject(Strings.JoinMeetingNow + "\nPIN:" + tbMeetingID.Text + "\n" + _link);
                btnCopy.IsEnabled = false;
                btnCopy.Content = Strings.Copied;
            }
        }
    }
}
