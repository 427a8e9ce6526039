/*
 * Code-behind for the meeting chat panel. Load binds the message list to the meeting's message
 * collection. The input box sends text to the chosen recipient once CheckChatPermission passes,
 * and UpdateUI shows or hides the permission button and the cover overlay based on the chairman
 * flag and the conference chat permission type. Load must run first with a joined meeting, because
 * most other handlers use _meeting directly. The forwarded meeting events refresh the panel only
 * while the chat room is on, and PopOut and Merge switch the title and merge button and then
 * report the change through OperateAction.
 */
using JCSDK;
using SelmeVex.Src.CustomControls;
using SelmeVex.Src.Meeting.UI;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SelmeVex.Src.Meeting.IM
{
    /// <summary>
    /// JMMeetingImChatRoomView.xaml 的交互逻辑
    /// </summary>
    public partial class JMMeetingImChatRoomView : UserControl
    {
        /// <summary>
        /// Set only by Load; it stays null if Load receives a null meeting or one that has not
        /// joined.
        /// </summary>
        JMMeeting _meeting = null;

        //聊天框当前聊天人员Id
        string _currentChatUserId = "";

        //聊天室是否附在主界面底部
        bool _isAtBottom;

        //聊天信息操作类型
        public enum OperateType
        {
            /// <summary>
            /// Close comes from the more-actions menu, PopOut from that menu or a PopOut call, and
            /// Merge from the merge button or a Merge call.
            /// </summary>
            Close,
            PopOut,
            Merge
        }

        //聊天消息操作回调事件
        public Action<OperateType> OperateAction;

        public JMMeetingImChatRoomView()
        {
            InitializeComponent();
        }

        #region 初始化
        /// <summary>
        /// 初始化Meeting
        /// </summary>
        /// <param name="meeting"></param>
        public void Load(JMMeeting meeting)
        {
            // A missing or not-joined meeting is ignored, leaving any earlier _meeting and
            // ItemsSource in place.
            if (meeting == null || meeting.State != JMMeetingState.Joined)
            {
                return;
            }

            _meeting = meeting;
            // The list shows the meeting's own message collection, not a copy built here.
            listBox.ItemsSource = meeting.ImMsgDataSource;
        }

        #endregion

        #region 消息

        /// <summary>
        /// 将消息列表滚动到底部
        /// </summary>
        public void ScrollToBottom()
        {
            // The guard matters because Items[Count - 1] would throw on an empty list.
            if (listBox.HasItems)
            {
                listBox.ScrollIntoView(listBox.Items[listBox.Items.Count - 1]);
            }
        }

        //监听滚动栏
        private void listBox_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            //滚动条的偏移量
            var offSetY = e.VerticalOffset;
            //已显示可见区域大小
            var viewportHeight = e.ViewportHeight;
            //显示区域大小
            var extentHeight = e.ExtentHeight;
            // Example: offset 300 plus viewport 200 against extent 500 gives 500 >= 500, so the
            // view counts as at the bottom; any position higher up, including the top, clears the
            // flag.
            if (offSetY + viewportHeight >= extentHeight)
            {
                _isAtBottom = true;
            }
            else if (offSetY == 0) // 滚动到顶端了！
            {
                _isAtBottom = false;
            }
            else
            {
                _isAtBottom = false;
            }
        }

        private void listBox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            listBox.Focus();
        }

        private void SendItemBtn_Click(object sender, RoutedEventArgs e)
        {
            Button btn = e.OriginalSource as Button;
            // Only a button whose content is the literal Resend acts; the sender is the item
            // control, and its DataContext carries the message model.
            if (btn.Content.Equals("Resend"))
            {
                JMMeetingImMsgModel model = (sender as UserControl).DataContext as JMMeetingImMsgModel;
                // Permission is checked against the message's original peer, so resending to
                // someone who has left shows the left-meeting notice instead.
                if (CheckChatPermission(model.PeerUserId, model.PeerDisplayName))
                {
                    _meeting.ResendChatInfo(model);
                }
            }
        }

        #endregion

        #region 聊天框的操作
        private void tbxSend_TextChanged(object sender, TextChangedEventArgs e)
        {
           
            // The placeholder is visible only while the box is empty.
            tbPlaceholder.Visibility = string.IsNullOrEmpty(tbxSend.Text) ? Visibility.Visible : Visibility.Collapsed;
        }

        private void tbxSend_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return sends; other keys are left to the text box.
            if (e.Key == Key.Return)
            {
                var s = tbxSend.Text;
                if (string.IsNullOrEmpty(s))
                {
                    return;
                }

                // The recipient's name comes from the select button's content, which
                // SetCurrentChatPerson keeps in step with _currentChatUserId.
                if (CheckChatPermission(_currentChatUserId, btnSelectPerson.Content as string))
                {
                    string toUserId = _currentChatUserId;
                    // The everyone entry is passed to SendChatInfo as a null recipient id.
                    if (_currentChatUserId == MemberViewModel.EveryoneUserId)
                    {
                        toUserId = null;
                    }
                    _meeting.SendChatInfo(s, toUserId);

                    // The box is cleared and scrolled only after a send; if the permission check
                    // refuses, the typed text stays in the box.
                    tbxSend.Text = null;
                    ScrollToBottom();
                }
            }
        }
      

        /// <summary>
        /// 检查聊天权限
        /// </summary>
        /// <param name="peerName"></param>
        /// <param name="toUserId"></param>
        /// <returns></returns>
        public bool CheckChatPermission(string toUserId, string peerName = null)
        {
            //排除离场的参与者
            if (!string.IsNullOrEmpty(toUserId) && toUserId != MemberViewModel.EveryoneUserId)
            {
                // A specific recipient must still be in the member data source, and a null lookup
                // is treated as having left; the notice appears only when a display name was
                // passed.
                MemberViewModel memberModel = _meeting.DequeueMemberModelFromDataSource(toUserId);
                if (memberModel == null)
                {
                    if (!string.IsNullOrEmpty(peerName))
                    {
                        string str = string.Format(Strings.Get("STRING_LeaveMeetingFormat"), peerName);
                        MessageWindow.Show("pack://application:,,,/Res/MeetingIcon/left-meeting-28.png", str);
                    }
                    return false;
                }
            }

            //主席忽略权限设置
            if (!_meeting.IsChairman)
            {
                // The chairman skips every check below; for anyone else, forbid-chat mode blocks
                // every target.
                if (_meeting.ConfInfo.ChatPermissionType == JCConference.JCConferenceChatPermissionType.kJCConferenceChatPermissionForbidChat)
                {
                    MessageWindow.Show("pack://application:,,,/Res/MeetingIcon/warning_28.png",
                            Strings.Get("STRING_ForbidChat"));
                    return false;
                }

                // Public targets (an empty id or everyone) are refused only in host-only mode;
                // public-only mode and free chat allow them.
                if (string.IsNullOrEmpty(toUserId) || toUserId == MemberViewModel.EveryoneUserId)
                {
                    if (_meeting.ConfInfo.ChatPermissionType == JCConference.JCConferenceChatPermissionType.kJCConferenceChatPermissionWithHostOnly)
                    {
                        MessageWindow.Show("pack://application:,,,/Res/MeetingIcon/warning_28.png",
                            Strings.Get("STRING_ChatWithHostOnly"));
                        return false;
                    }
                }
                else
                {
                    // A private target passes when chat is free or the recipient is the host.
                    // Example: public-only mode sending to a non-host shows the public-only text
                    // and returns false, and host-only mode shows the host-only text.
                    MemberViewModel toMember = _meeting.DequeueMemberModelFromDataSource(toUserId);
                    if (_meeting.ConfInfo.ChatPermissionType != JCConference.JCConferenceChatPermissionType.kJCConferenceChatPermissionFreeChat
                        && !toMember.IsHost)
                    {
                        string alertText = "";
                        if (_meeting.ConfInfo.ChatPermissionType == JCConference.JCConferenceChatPermissionType.kJCConferenceChatPermissionWithHostOnly)
                        {
                            alertText = Strings.Get("STRING_ChatWithHostOnly");
                        }
                        else if (_meeting.ConfInfo.ChatPermissionType == JCConference.JCConferenceChatPermissionType.kJCConferenceChatPermissionPublicOnly)
                        {
                            alertText = Strings.Get("STRING_PublicChatOnly");
                        }
                        MessageWindow.Show("pack://application:,,,/Res/MeetingIcon/warning_28.png",
                            alertText);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 根据聊天人员Id设置当前聊天人员
        /// </summary>
        /// <param name="toChatUserId"></param>
        public void SetChatUserId(string toChatUserId)
        {
            // Calls before Load and ids not found in the member data source are ignored, so the
            // current recipient stays unchanged.
            if (_meeting == null)
            {
                return;
            }
            MemberViewModel model = _meeting.DequeueMemberModelFromDataSource(toChatUserId);
            if (model == null)
            {
                return;
            }
            SetCurrentChatPerson(model);
        }

        /// <summary>
        /// 设置当前聊天人员
        /// </summary>
        /// <param name="model"></param>
        private void SetCurrentChatPerson(MemberViewModel model)
        {
            // The id and the button text are always set together; the button text is later reused
            // as the display name in permission notices.
            _currentChatUserId = model.UserId;
            btnSelectPerson.Content = model.DisplayName;
        }

        /// <summary>
        /// 打开聊天人员choose页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSelect_Click(object sender, RoutedEventArgs e)
        {
            popupSelectPerson.IsOpen = true;

            // The selection view gets the current id; its callback closes the popup and switches
            // the recipient.
            selectPersonView.Load(_meeting, _currentChatUserId, (MemberViewModel selectedPerson) =>
            {
                popupSelectPerson.IsOpen = false;
                SetCurrentChatPerson(selectedPerson);
            });
        }

        /// <summary>
        /// 更改聊天权限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnChatPermission_Click(object sender, RoutedEventArgs e)
        {
            // The current permission type is passed to the menu builder as an int, and item clicks
            // go to ChatPermissionMenu_ItemClick.
            ContextMenu menu = JCContextMenu.CreateChatPermissionContextMenu((int)_meeting.ConfInfo.ChatPermissionType, new RoutedEventHandler(ChatPermissionMenu_ItemClick));
            menu.PlacementTarget = (JCButton)sender;
            menu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            menu.IsOpen = true;
        }

        private void ChatPermissionMenu_ItemClick(object sender, RoutedEventArgs e)
        {
            string chatType = (sender as MenuItem).Header as string;
            JCConference.JCConferenceChatPermissionType chatPermissionType;
            // The mapping uses localized header text; a header matching none of the three strings
            // falls through to forbid chat.
            if (chatType == Strings.Get("STRING_FreeChat"))
            {
                chatPermissionType = JCConference.JCConferenceChatPermissionType.kJCConferenceChatPermissionFreeChat;
            }
            else if (chatType == Strings.Get("STRING_PublicChatOnly"))
            {
                chatPermissionType = JCConference.JCConferenceChatPermissionType.kJCConferenceChatPermissionPublicOnly;
            }
            else if (chatType == Strings.Get("STRING_ChatWithHostOnly"))
            {
                chatPermissionType = JCConference.JCConferenceChatPermissionType.kJCConferenceChatPermissionWithHostOnly;
            }
            else
            {
                chatPermissionType = JCConference.JCConferenceChatPermissionType.kJCConferenceChatPermissionForbidChat;
            }

            // Picking the current type sends nothing to the engine; this handler itself does not
            // refresh the panel, while CommandReceivedEvent does on a modify-chat-permission
            // command.
            if (chatPermissionType != _meeting.ConfInfo.ChatPermissionType)
            {
                _meeting.ConfEngine.SetChatPermissionType(chatPermissionType);
            }
        }

        /// <summary>
        /// 根据条件实时显示聊天室权限
        /// </summary>
        public void UpdateUI()
        {
            // The chairman always sees the permission button and no cover, and defaults to
            // everyone when no recipient is set.
            if (_meeting.IsChairman)
            {
                btnChatPermission.Visibility = Visibility.Visible;
                gdCoverage.Visibility = Visibility.Hidden;
                if (string.IsNullOrEmpty(_currentChatUserId))
                {
                    SetCurrentChatPerson(MemberViewModel.GetEveryoneModel());
                }
            }
            else
            {
                btnChatPermission.Visibility = Visibility.Collapsed;
                // The cover starts hidden and is shown only for forbid-chat, or for host-only mode
                // with no host present.
                gdCoverage.Visibility = Visibility.Hidden;
                if (_meeting.ConfInfo.ChatPermissionType == JCConference.JCConferenceChatPermissionType.kJCConferenceChatPermissionForbidChat)
                {
                    gdCoverage.Visibility = Visibility.Visible;
                    tbAlert.Text = Strings.Get("STRING_ForbidChat");
                }
                else if (_meeting.ConfInfo.ChatPermissionType == JCConference.JCConferenceChatPermissionType.kJCConferenceChatPermissionWithHostOnly)
                {
                    // In host-only mode with a host present, the recipient defaults to the host;
                    // with no host, the cover explains why chat is blocked.
                    if(_meeting.Host == null)
                    {
                        gdCoverage.Visibility = Visibility.Visible;
                        tbAlert.Text = Strings.Get("STRING_ChatWithHostOnly") + "\n" + Strings.Get("STRING_NoHost");
                    }
                    else if (string.IsNullOrEmpty(_currentChatUserId))
                    {
                        SetCurrentChatPerson(_meeting.Host);
                    }
                }
                else
                {
                    // Free and public-only modes default the recipient to everyone.
                    gdCoverage.Visibility = Visibility.Hidden;
                    if (string.IsNullOrEmpty(_currentChatUserId))
                    {
                        SetCurrentChatPerson(MemberViewModel.GetEveryoneModel());
                    }
                }
            }
        }

        #region 关闭模式
        /// <summary>
        /// 点击进入更多操作菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnMoreAction_Click(object sender, RoutedEventArgs e)
        {
            // These header strings are compared again in BtnMoreActionMenu_ItemClick, so both
            // places must use the same resource keys.
            ContextMenu menu = JCContextMenu.CreateTextContextMenu(new List<string>() { Strings.Get("STRING_Close"), Strings.Get("STRING_PopOut") }, new RoutedEventHandler(BtnMoreActionMenu_ItemClick));
            menu.MinWidth = 80;
            menu.Placement = System.Windows.Controls.Primitives.PlacementMode.Left;
            menu.PlacementTarget = (FrameworkElement)sender;
            menu.HorizontalOffset = 24;
            menu.VerticalOffset = 24;
            menu.IsOpen = true;
        }

        /// <summary>
        /// 关闭聊天室
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnMoreActionMenu_ItemClick(object sender, RoutedEventArgs e)
        {
            string str = (sender as MenuItem).Header as string;
            // Close only raises OperateAction; it does not change the pop-out state.
            if (str == Strings.Get("STRING_Close"))
            {
                OperateAction?.Invoke(OperateType.Close);
            }
            else if (str == Strings.Get("STRING_PopOut"))
            {
                PopOut();
            }
        }
        #endregion

        #region 弹出模式
        ///<summary>
        ///合并按钮点击事件
        ///</summary>
        private void BtnMerge_Click(object sender, RoutedEventArgs e)
        {
            Merge();
        }

        /// <summary>
        /// Written only by UpdateWhenPopOutChanged and read by MeetingWindowVisibleChanged.
        /// </summary>
        bool _isPopOut = false;

        /// <summary>
        /// 弹出聊天室窗口
        /// </summary>
        public void PopOut()
        {
            // The mode and controls are updated before OperateAction is raised, so its handler
            // already sees the new state.
            UpdateWhenPopOutChanged(true);
            OperateAction?.Invoke(OperateType.PopOut);
        }

        /// <summary>
        /// 合并聊天室窗口到主窗口
        /// </summary>
        public void Merge()
        {
            UpdateWhenPopOutChanged(false);
            OperateAction?.Invoke(OperateType.Merge);
        }

        /// <summary>
        /// 主窗口可见状态改变
        /// </summary>
        public void MeetingWindowVisibleChanged()
        {
            // Only pop-out mode reacts here; in merged mode the merge button stays collapsed, as
            // set by UpdateWhenPopOutChanged.
            if (_isPopOut)
            {
                mergeBtn.Visibility = _isPopOut && _meeting.MeetingWindow.IsVisible ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 弹出模式改变
        /// </summary>
        /// <param name="isPopOut"></param>
        private void UpdateWhenPopOutChanged(bool isPopOut)
        {
            _isPopOut = isPopOut;
            // In pop-out mode the title row is hidden, and the merge button appears only while the
            // main meeting window is visible.
            titleGrid.Visibility = _isPopOut ? Visibility.Collapsed : Visibility.Visible;
            mergeBtn.Visibility = _isPopOut && _meeting.MeetingWindow.IsVisible ? Visibility.Visible : Visibility.Collapsed;
        }
        #endregion
        #endregion

        #region Meeting事件处理
        /// <summary>
        /// 收到聊天消息事件
        /// </summary>
        /// <param name="content"></param>
        /// <param name="fromUserId"></param>
        /// <param name="publicOrPrivateChat"></param>
        public void ChatInfoReceivedEvent(string content, string fromUserId, bool publicOrPrivateChat)
        {
            // The list follows new messages only if the user was already at the bottom and the
            // chat room is on, so reading older messages is not interrupted.
            if (_isAtBottom && _meeting.ViewModel.ChatRoomOn)
            {
                ScrollToBottom();
            }
        }

        /// <summary>
        /// 收到会议命令事件
        /// </summary>
        /// <param name="commandInfo"></param>
        public void CommandReceivedEvent(JCConference.JCConferenceCommandInfo commandInfo)
        {
            // A permission change and a role change both refresh the panel, because UpdateUI reads
            // the permission type, the chairman flag and the host.
            if (commandInfo.Type == JCConference.JCConferenceCommandInfoType.kJMConferenceCommandInfoModifyChatPermission)
            {
                if (_meeting.ViewModel.ChatRoomOn)
                {
                    UpdateUI();
                }
            }
            else if (commandInfo.Type == JCConference.JCConferenceCommandInfoType.kJMConferenceCommandInfoParticipantChangeRole)
            {
                if (_meeting.ViewModel.ChatRoomOn)
                {
                    UpdateUI();
                }
            }
        }

        /// <summary>
        /// 与会者加入事件
        /// </summary>
        /// <param name="p"></param>
        public void ParticipantJoinEvent(JCConference.JCConferenceParticipant p)
        {
            // Only a chairman joining triggers a refresh; other joins leave the panel untouched.
            if (p.IsChairman && _meeting.ViewModel.ChatRoomOn)
            {
                UpdateUI();
            }
        }

        /// <summary>
        /// 与会者离开事件
        /// </summary>
        /// <param name="p"></param>
        public void ParticipantLeaveEvent(JCConference.JCConferenceParticipant p)
        {
            // Only a chairman leaving triggers a refresh.
            if (p.IsChairman && _meeting.ViewModel.ChatRoomOn)
            {
                UpdateUI();
            }
        }
        #endregion

    }
}
