/*
 * Manages a single join-meeting window and the way a meeting id is typed and submitted.
 * ShowSingle, CloseSingle and IsShow share the static _singleWindow, and the Closed handler clears
 * it so a later ShowSingle builds a new window. The id box filters typed characters and regroups
 * digits with dashes on every edit. Join is enabled only when the id and the name are both
 * non-empty. On Join the id and nickname are validated and the nickname is saved to settings. The
 * meeting is then joined directly when the client is online with a non-anonymous login, or after
 * an anonymous login otherwise.
 */
using JCSDK;
using SelmeVex.Src.CustomControls;
using SelmeVex.Src.Meeting;
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SelmeVex.Src.Main
{
    /// <summary>
    /// JoinMeetingWindow.xaml 的交互逻辑
    /// </summary>
    public partial class JoinMeetingWindow : Window
    {//加入会议窗口
        private static JoinMeetingWindow _singleWindow;

        public static bool IsShow
        {//是否显示
            get
            {
                return _singleWindow != null;
            }
        }

        public static void ShowSingle()
        {//显示加入会议窗口
            if (_singleWindow == null)
            {
                _singleWindow = new JoinMeetingWindow();
                // The window is shown Topmost.
                _singleWindow.Topmost = true;
                _singleWindow.Show();
            }
            else
            {
                _singleWindow.Activate();
            }
        }

        public static void CloseSingle()
        {//关闭加入会议窗口
            if (_singleWindow != null)
            {
                // Close raises Closed, which sets _singleWindow back to null.
                _singleWindow.Close();
            }
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {//监听鼠标左键按下事件
            base.OnMouseLeftButtonDown(e);
            // Any left press that reaches the window starts dragging the whole window.
            DragMove();//支持拖动
        }

        /// <summary>
        /// 当前为按钮显示loading状态
        /// </summary>
        private bool _showLoading;

        const string _separator = "-";

        /// <summary>
        /// Blocks re-entry into tbxMeetingId_TextChanged when that handler assigns textBox.Text
        /// itself.
        /// </summary>
        private bool _idChanging;
        public JoinMeetingWindow()
        {
            InitializeComponent();
            Loaded += WindowLoaded;
            Unloaded += WindowUnloaded;
            Closed += JoinMeetingWindow_Closed;
        }

        private void JoinMeetingWindow_Closed(object sender, EventArgs e)
        {
            _singleWindow = null;
        }

        private void WindowLoaded(object sender, RoutedEventArgs e)
        {
            // Restores the nickname saved by the last Join, then rechecks whether Join can be
            // enabled.
            tbxName.Text = Properties.Settings.Default.AnonymousJoinNickname;
            EnableJoinButton();
        }

        private void WindowUnloaded(object sender, RoutedEventArgs e)
        {
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnJoin_Click(object sender, RoutedEventArgs e)
        {//加入会议按钮点击
            if (_showLoading)
            {//加入过程中 直接返回
                return;
            }
            // confId keeps any dashes the id box inserted; it is passed to the check and to
            // JoinMeeting in that form.
            String confId = tbxMeetingId.Text;
            string pwd = tbxMeetingPwd.Text;
            string name = tbxName.Text;

            if (!Utils.CheckUtil.CheckConferenceId(confId))
            {
                JMMessageBox.Show(this, Strings.InvalidMeetingId, null, MessageBoxButton.OK);
                return;
            }
            if (!Utils.CheckUtil.CheckNickName(name))
            {
                JMMessageBox.Show(this, Strings.InvalidNickname, null, MessageBoxButton.OK);
                return;
            }

            Properties.Settings.Default.AnonymousJoinNickname = name;
            Properties.Settings.Default.Save();

            // An online, non-anonymous session joins directly. The window closes first, before
            // JoinMeeting runs.
            if (JCManager.Shared().Client.state == JCClient.JCClientState.OnLine && JCManager.Shared().LoginType != JMLoginType.Anonymous)
            {
                Close();
                Meeting.JMMeetingManager.Shared.JoinMeeting(confId, pwd, name);
                return;
            }

            //匿名登录
            ShowLoading(true);
            // Every other state, whether offline or online as anonymous, logs in anonymously
            // first. The callback ends loading and either joins or shows a failure, leaving the
            // window open for another try.
            JCManager.Shared().AnonymousLogin((bool ret) =>
            {
                ShowLoading(false);
                if (ret)
                {
                    Close();
                    Meeting.JMMeetingManager.Shared.JoinMeeting(confId, pwd, name);
                }
                else
                {
                    JMMessageBox.Show(this, Strings.JoinFailed, null, MessageBoxButton.OK);
                }
            });
        }

        private void ShowLoading(bool show)
        {
            _showLoading = show;
            // While loading, Cancel and every input are disabled. Join stays enabled, but
            // _showLoading makes its clicks return early.
            btnCancel.IsEnabled = !show;
            tbxMeetingId.IsEnabled = !show;
            tbxMeetingPwd.IsEnabled = !show;
            tbxName.IsEnabled = !show;

            if (show)
            {//显示加载loading
                btnJoin.Content = new CircularProgressBar();
            }
            else
            {
                btnJoin.Content = Strings.Join;
            }
        }

        private void EnableJoinButton()
        {//启用加入会议按钮
            String confId = tbxMeetingId.Text;
            string name = tbxName.Text;
            btnJoin.IsEnabled = confId.Length > 0 && name.Length > 0;
        }

        private void tbxMeetingId_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Rejects typed text that fails the id check or contains the separator, so typing
            // never adds dashes; only the formatting adds them.
            e.Handled = !Utils.CheckUtil.CheckConferenceId(e.Text) || e.Text.Contains(_separator);
        }

        private void tbxMeetingId_TextChanged(object sender, TextChangedEventArgs e)
        {//会议ID改变
            if (_idChanging == false)
            {
                _idChanging = true;

                TextBox textBox = (TextBox)sender;

                //光标位置
                int caretIndex = textBox.CaretIndex;

                string content = textBox.Text;
                // Dashes are stripped and re-added on every change, so the grouping follows edits
                // anywhere in the id.
                content = content.Replace(_separator, "");

                // 3 to 6 digits get one dash, e.g. "12345" becomes "123-45". 7 to 10 digits get
                // two, e.g. "12345678" becomes "123-456-78", with the second insert at index 7
                // counting the first dash. Anything else is kept with its dashes removed.
                if (Regex.IsMatch(content, "^\\d{3,6}$"))
                {
                    content = content.Insert(3, _separator);
                    AddCaretIndex(content, ref caretIndex);//添加光标位置
                }
                else if (Regex.IsMatch(content, "^\\d{7,10}$"))
                {
                    content = content.Insert(3, _separator);
                    content = content.Insert(7, _separator);
                    AddCaretIndex(content, ref caretIndex);//添加光标位置
                }

                //删除"-"时，将"-"一起删除，体验好点
                if (Regex.IsMatch(content, "^\\d{3}-$"))
                {
                    content = content.Substring(0, 3);
                }
                else if (Regex.IsMatch(content, "^\\d{3}-\\d{3}-$"))
                {
                    content = content.Substring(0, 7);
                }

                // Assigning Text raises TextChanged again, which _idChanging reduces to
                // EnableJoinButton. The caret is restored afterwards because replacing the text
                // does not keep it where the user was typing.
                textBox.Text = content;
                textBox.CaretIndex = caretIndex;

                _idChanging = false;
            }

            EnableJoinButton();
        }

        /// <summary>
        /// Example: typing a fourth digit into "123" with the caret at 4 yields "123-4". The
        /// second-to-last character is the dash and the caret equals length minus 1, so the caret
        /// moves to 5, after the new digit.
        /// </summary>
        private void AddCaretIndex(string text, ref int caretIndex)
        {//添加光标位置
            if (text[text.Length - 2].ToString() == _separator
                && text.Length - 1 == caretIndex)
            {//在最后一个分隔符后边，光标向后边移动一个位置
                caretIndex = caretIndex + 1;
            }
        }

        private void tbxName_TextChanged(object sender, TextChangedEventArgs e)
        {
            EnableJoinButton();
        }
    }
}
