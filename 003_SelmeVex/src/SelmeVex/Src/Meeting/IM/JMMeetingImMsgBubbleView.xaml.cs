/*
 * Shows one chat message as a bubble with avatar, sender name and text. After the given number of
 * seconds, a single reused DispatcherTimer calls DismissAction. The control never hides itself;
 * whoever sets DismissAction must do that.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace SelmeVex.Src.Meeting.IM
{
    /// <summary>
    /// 聊天室关闭时，在会议窗口左下角显示收到的消息，显示 delay 秒后通过 DismissAction 通知隐藏
    /// </summary>
    public partial class JMMeetingImMsgBubbleView : UserControl
    {
        //消息显示时间到后的回调
        public Action<JMMeetingImMsgBubbleView> DismissAction;

        private DispatcherTimer _dismissTimer;

        public JMMeetingImMsgBubbleView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示一条消息，再次调用时显示新消息并重新计时
        /// </summary>
        /// <param name="model">消息</param>
        /// <param name="delay">显示的秒数</param>
        public void ShowMeetingImMsgModel(JMMeetingImMsgModel model, int delay)
        {
            // A null model leaves the previous message and its running countdown as they were.
            if (model == null)
            {
                return;
            }

            imgAvatar.Source = model.AvatarSource;
            imgAvatar.Visibility = model.AvatarSource == null ? Visibility.Collapsed : Visibility.Visible;
            string name = model.PeerDisplayName;
            // A private message gets the localized private-chat word after the name, as "name
            // (text)".
            if (!model.IsPublicOrPrivate)
            {
                name = name + " (" + Strings.Get("STRING_PrivateChat") + ")";
            }
            tbName.Text = name;
            tbContent.Text = model.Content;

            if (_dismissTimer == null)
            {
                _dismissTimer = new DispatcherTimer();
                _dismissTimer.Tick += DismissTimer_Tick;
            }
            // Stopping before starting restarts the countdown. With delay 5, two calls three
            // seconds apart dismiss five seconds after the second call. A negative delay makes the
            // Interval setter throw.
            _dismissTimer.Stop();
            _dismissTimer.Interval = TimeSpan.FromSeconds(delay);
            _dismissTimer.Start();
        }

        private void DismissTimer_Tick(object sender, EventArgs e)
        {
            // Stopping here makes DismissAction run once per shown message instead of once every
            // interval.
            _dismissTimer.Stop();
            DismissAction?.Invoke(this);
        }
    }
}
