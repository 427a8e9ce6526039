/*
 * Hosts two child views, the member list and the chat room, in mainGrid, and lets each one be
 * popped out into its own JMWindow and merged back. The meeting's ViewModel flags MemberListOn and
 * ChatRoomOn say whether each view should be shown. UpdateMemberList and UpdateChatRoom make the
 * grid or the popped-out window match those flags, and UpdateMainGridLayout then splits the rows
 * between whatever is left in the grid. The panel counts as hidden when neither view is in the
 * grid, and VisibilityChanged fires only when that state flips. LoadUI must run with a joined
 * meeting before the On/Off methods do anything. Participant, command and chat callbacks are
 * forwarded to the child views.
 */
using static JCSDK.JCConference;
using SelmeVex.Src.CustomControls;
using SelmeVex.Src.Meeting.IM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace SelmeVex.Src.Meeting.UI
{
    /// <summary>
    /// MeetingWindowRightSideView.xaml 的交互逻辑
    /// </summary>
    public partial class MeetingWindowRightSideView : UserControl
    {
        /// <summary>
        /// Set only by LoadUI. The public On/Off methods return early while it is null, but the
        /// OperateAction handlers and MeetingWindow_IsVisibleChanged use it directly, so they need
        /// LoadUI to have run first.
        /// </summary>
        private JMMeeting _meeting;

        /// <summary>
        /// Receives Collapsed when both views have left the grid and Visible as soon as one is back
        /// in it. A view shown in a popped-out window does not count as visible here.
        /// </summary>
        public Action<Visibility> VisibilityChanged;

        //记录状态，控制event是否触发
        private bool _isHidden;

        /// <summary>
        /// True only when neither view is a child of mainGrid, so a view moved into its own window
        /// counts as hidden for the panel.
        /// </summary>
        private bool IsHidden
        {
            get
            {
                if (!mainGrid.Children.Contains(memberListView) && !mainGrid.Children.Contains(chatRoomView))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Example: the member list is in the grid and the chat is popped out. Popping out the
        /// member list turns IsHidden from false to true, so Collapsed is raised once. A repeat
        /// call with no change raises nothing.
        /// </summary>
        private void UpdateAndNotifyVisibilityChanged()
        {
            if (_isHidden != IsHidden)
            {
                _isHidden = IsHidden;
                var visibility = _isHidden ? Visibility.Collapsed : Visibility.Visible;
                VisibilityChanged?.Invoke(visibility);
            }
        }

        /// <summary>
        /// The handlers are attached once here. Both children use OperateAction to ask for Close,
        /// PopOut or Merge, which the two handlers below carry out.
        /// </summary>
        public MeetingWindowRightSideView()
        {
            InitializeComponent();
            this.memberListView.OperateAction += MemberListOperateAction;
            this.chatRoomView.OperateAction += ChatRoomOperateAction;
        }

        /// <summary>
        /// A null meeting, or one not in the Joined state, is ignored and _meeting keeps its old
        /// value. The order is: load each child, then apply the current flags. After that,
        /// _isHidden is seeded without raising VisibilityChanged, so the first later change is
        /// compared against the real starting layout.
        /// </summary>
        public void LoadUI(JMMeeting meeting)
        {
            if (meeting == null || meeting.State != JMMeetingState.Joined)
            {
                return;
            }

            this._meeting = meeting;
            this._meeting.MeetingWindow.IsVisibleChanged += this.MeetingWindow_IsVisibleChanged;
            this.memberListView.Load(_meeting);
            this.UpdateMemberList();
            this.chatRoomView.Load(_meeting);
            this.UpdateChatRoom();
            this._isHidden = IsHidden;
        }

        /// <summary>
        /// Closes any popped-out windows and nulls their fields, so a later pop-out builds a new
        /// window. The member-count handler is detached before that window closes. Views still in
        /// the grid are left in place.
        /// </summary>
        public void Clear()
        {
            if (this._chatRoomWindow != null)
            {
                this._chatRoomWindow.Close();
                this._chatRoomWindow = null;
            }

            if (this._memberListWindow != null)
            {
                this.memberListView.MemberCountChanged -= this._memberListWindow.TitleMessageTextChange;
                this._memberListWindow.Close();
                this._memberListWindow = null;
            }
        }

        /// <summary>
        /// In full screen, any view still in the grid is switched off: its flag is cleared and the
        /// Update path runs, which removes it from the grid. Popped-out windows fail the Contains
        /// check and stay open. Both children are then told about the visibility change in every
        /// case.
        /// </summary>
        private void MeetingWindow_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this._meeting.MeetingWindow.IsFullScreen)
            {
                if (this._meeting.ViewModel.MemberListOn && this.mainGrid.Children.Contains(this.memberListView))
                {
                    this._meeting.ViewModel.MemberListOn = false;
                    this.MemberListOnOrOff();
                }

                if (this._meeting.ViewModel.ChatRoomOn && this.mainGrid.Children.Contains(this.chatRoomView))
                {
                    this._meeting.ViewModel.ChatRoomOn = false;
                    this.ChatRoomOnOrOff();
                }
            }

            this.memberListView.MeetingWindowVisibleChanged();
            this.chatRoomView.MeetingWindowVisibleChanged();
        }

        #region Member list
        /// <summary>
        /// With both views in the grid, the member list takes row 0 and the chat takes row 2, each
        /// with span 1. With only one, that view starts at row 0 and spans three rows. With
        /// neither, no row values change.
        /// </summary>
        private void UpdateMainGridLayout()
        {
            if (this.mainGrid.Children.Contains(this.memberListView) && this.mainGrid.Children.Contains(this.chatRoomView))
            {
                this.memberListView.SetValue(Grid.RowProperty, 0);
                this.memberListView.SetValue(Grid.RowSpanProperty, 1);

                this.chatRoomView.SetValue(Grid.RowProperty, 2);
                this.chatRoomView.SetValue(Grid.RowSpanProperty, 1);

            }
            else if (this.mainGrid.Children.Contains(this.memberListView))
            {
                this.memberListView.SetValue(Grid.RowProperty, 0);
                this.memberListView.SetValue(Grid.RowSpanProperty, 3);
            }
            else if (this.mainGrid.Children.Contains(this.chatRoomView))
            {
                this.chatRoomView.SetValue(Grid.RowProperty, 0);
                this.chatRoomView.SetValue(Grid.RowSpanProperty, 3);
            }
        }

        /// <summary>
        /// Entry point after the caller has toggled MemberListOn. It reconciles the display with
        /// the flag, then reports any change in panel visibility.
        /// </summary>
        public void MemberListOnOrOff()
        {
            if (this._meeting == null)
            {
                return;
            }

            //操作参会者后。控制展示
            this.UpdateMemberList();
            this.UpdateAndNotifyVisibilityChanged();
        }

        /// <summary>
        /// Picks a target in this order: an existing popped-out window gets Show or Hide.
        /// Otherwise, if the meeting window is visible, the view is put in or taken out of the
        /// grid. Otherwise the view is asked to pop itself out. The Contains checks keep the add
        /// and remove from running twice.
        /// </summary>
        private void UpdateMemberList()
        {
            if (this._meeting.ViewModel.MemberListOn)
            {
                //打开
                if (this._memberListWindow != null)
                {
                    // Once a pop-out window exists, the flag only shows or hides that window, and
                    // the grid is left alone until Merge sets the field back to null.
                    this._memberListWindow.Show();
                }
                else if (this._meeting.MeetingWindow.IsVisible)
                {
                    //meetingWindow 在前台
                    if (!this.mainGrid.Children.Contains(this.memberListView))
                    {
                        this.mainGrid.Children.Add(this.memberListView);
                    }
                }
                else
                {
                    //meetingWindow 不在前台
                    this.memberListView.PopOut();
                }
            }
            else
            {
                //关闭
                if (this._memberListWindow != null)
                {
                    this._memberListWindow.Hide();
                }
                else if (this.mainGrid.Children.Contains(this.memberListView))
                {
                    this.mainGrid.Children.Remove(this.memberListView);
                }
            }

            this.UpdateMainGridLayout();
        }

        /// <summary>
        /// Close goes through the flag and MemberListOnOrOff, so the ViewModel, the display and the
        /// panel's visibility event stay in step.
        /// </summary>
        private void MemberListOperateAction(MemberListView.OperateType operateType)
        {
            switch (operateType)
            {
                case MemberListView.OperateType.Close:
                    this._meeting.ViewModel.MemberListOn = false;
                    this.MemberListOnOrOff();
                    break;
                case MemberListView.OperateType.PopOut:
                    this.MemberListWindowPopOut();
                    break;
                case MemberListView.OperateType.Merge:
                    this.MemberListWindowMerge();
                    break;
                default:
                    break;
            }
        }

        private JMWindow _memberListWindow;
        /// <summary>
        /// On the first call, the view is removed from the grid before AddView, because a WPF
        /// element can have only one logical parent. Layout and visibility are refreshed before the
        /// new window takes the view. Later calls only bring the existing window to the front.
        /// </summary>
        private void MemberListWindowPopOut()
        {
            if (this._memberListWindow == null)
            {
                if (this.mainGrid.Children.Contains(this.memberListView))
                {
                    this.mainGrid.Children.Remove(this.memberListView);
                    this.UpdateMainGridLayout();
                    this.UpdateAndNotifyVisibilityChanged();
                }

                this._memberListWindow = new JMWindow("STRING_Participants");
                this._memberListWindow.AddView(this.memberListView);
                // Keeps the window title in step with the member count. Clear and Merge remove
                // this handler before the window goes away.
                this.memberListView.MemberCountChanged += this._memberListWindow.TitleMessageTextChange;
                // The title is copied once here because the handler only runs on the next count
                // change.
                this._memberListWindow.TitleMessageText.Text = this.memberListView.tbMemberCount.Text;
                // The close button hides the window instead of closing it, so _memberListWindow
                // stays set. Turning the list back on then shows the same window, not the grid
                // copy.
                this._memberListWindow.CloseButtonAction += () =>
                {
                    this._meeting.ViewModel.MemberListOn = false;
                    this._memberListWindow.Hide();
                };
                this._memberListWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                // Owning the window ties it to the Window that contains this panel, so it stays
                // above that window and is minimized with it.
                this._memberListWindow.Owner = Window.GetWindow(this);
                this._memberListWindow.Show();
            }
            else
            {
                this._memberListWindow.Activate();
            }
        }

        /// <summary>
        /// Does nothing unless a pop-out window exists. The view is detached from the window before
        /// it is added to the grid (single-parent rule), and the count handler is removed before
        /// the window closes and the field is nulled.
        /// </summary>
        private void MemberListWindowMerge()
        {
            if (this._memberListWindow != null)
            {
                //参会者列表窗口内容切换为main窗口
                this._memberListWindow.RemoveView(this.memberListView);
                this.memberListView.MemberCountChanged -= this._memberListWindow.TitleMessageTextChange;
                //关闭参会者列表窗口
                this._memberListWindow.Close();
                this._memberListWindow = null;

                //放入main窗口
                this.mainGrid.Children.Add(this.memberListView);
                this.UpdateMainGridLayout();
                this.UpdateAndNotifyVisibilityChanged();
            }

        }
        #endregion

        #region Chat room
        /// <summary>
        /// Entry point after the caller has toggled ChatRoomOn. When a user id is passed for a
        /// private chat, the permission check runs first. A refusal leaves the display as it is and
        /// returns.
        /// </summary>
        public void ChatRoomOnOrOff(string toChatUserId = null)
        {
            if (this._meeting == null)
            {
                return;
            }

            //点击聊天按钮会打开输入框，对当前参会者聊天前需要判断权限
            if (!string.IsNullOrEmpty(toChatUserId))
            {
                var check = this.chatRoomView.CheckChatPermission(toChatUserId);
                if (check == false)
                {
                    // On a refused check, the flag is set back from whether the chat view is
                    // visible right now. For example, if the chat was closed and the view is not
                    // visible, ChatRoomOn returns to false.
                    this._meeting.ViewModel.ChatRoomOn = this.chatRoomView.IsVisible;
                    return;
                }
            }

            this.UpdateChatRoom();
            this.UpdateAndNotifyVisibilityChanged();

            // These steps run only when the chat ends up on, after it is placed: scroll to the
            // newest message, refresh the view, and preselect the private-chat target if one was
            // given.
            if (this._meeting.ViewModel.ChatRoomOn)
            {
                this.chatRoomView.ScrollToBottom();
                this.chatRoomView.UpdateUI();

                if (!string.IsNullOrEmpty(toChatUserId))
                {
                    this.chatRoomView.SetChatUserId(toChatUserId);
                }
            }
        }

        /// <summary>
        /// Same three-way choice as UpdateMemberList: the popped-out window first, then the grid
        /// when the meeting window is visible, otherwise the view's own pop-out.
        /// </summary>
        private void UpdateChatRoom()
        {
            if (this._meeting.ViewModel.ChatRoomOn)
            {
                //打开
                if (this._chatRoomWindow != null)
                {
                    this._chatRoomWindow.Show();
                }
                else if (this._meeting.MeetingWindow.IsVisible)
                {
                    //meetingWindow 在前台
                    if (!this.mainGrid.Children.Contains(this.chatRoomView))
                    {
                        this.mainGrid.Children.Add(this.chatRoomView);
                    }
                }
                else
                {
                    //meetingWindow 不在前台
                    this.chatRoomView.PopOut();
                }
            }
            else
            {
                //关闭
                if (this._chatRoomWindow != null)
                {
                    this._chatRoomWindow.Hide();
                }
                else if (this.mainGrid.Children.Contains(this.chatRoomView))
                {
                    this.mainGrid.Children.Remove(this.chatRoomView);
                }
            }

            this.UpdateMainGridLayout();
        }

        /// <summary>
        /// Same Close, PopOut and Merge mapping as MemberListOperateAction. Close clears the flag
        /// and goes through ChatRoomOnOrOff without a target user.
        /// </summary>
        private void ChatRoomOperateAction(JMMeetingImChatRoomView.OperateType operateType)
        {
            switch (operateType)
            {
                case JMMeetingImChatRoomView.OperateType.Close:
                    this._meeting.ViewModel.ChatRoomOn = false;
                    this.ChatRoomOnOrOff();
                    break;
                case JMMeetingImChatRoomView.OperateType.PopOut:
                    this.ChatRoomWindowPopOut();
                    break;
                case JMMeetingImChatRoomView.OperateType.Merge:
                    this.ChatRoomWindowMerge();
                    break;
                default:
                    break;
            }
        }

        private JMWindow _chatRoomWindow;
        /// <summary>
        /// Mirrors MemberListWindowPopOut: remove the view from the grid first, then host it in a
        /// new window whose close button hides it. Unlike the member list, no title text is bound
        /// to the chat view.
        /// </summary>
        private void ChatRoomWindowPopOut()
        {
            if (this._chatRoomWindow == null)
            {
                if (this.mainGrid.Children.Contains(this.chatRoomView))
                {
                    this.mainGrid.Children.Remove(this.chatRoomView);
                    this.UpdateMainGridLayout();
                    this.UpdateAndNotifyVisibilityChanged();
                }

                this._chatRoomWindow = new JMWindow("STRING_Chat");
                this._chatRoomWindow.AddView(this.chatRoomView);
                this._chatRoomWindow.CloseButtonAction += () =>
                {
                    this._meeting.ViewModel.ChatRoomOn = false;
                    this._chatRoomWindow.Hide();
                };
                this._chatRoomWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                this._chatRoomWindow.Owner = Window.GetWindow(this);
                this._chatRoomWindow.Show();
            }
            else
            {
                this._chatRoomWindow.Activate();
            }
        }

        /// <summary>
        /// Detaches the view from the pop-out window, closes the window and nulls the field, then
        /// puts the view back in the grid and refreshes layout and panel visibility.
        /// </summary>
        private void ChatRoomWindowMerge()
        {
            if (this._chatRoomWindow != null)
            {
                //聊天窗口内容切换为main窗口
                this._chatRoomWindow.RemoveView(this.chatRoomView);
                //关闭聊天窗口
                this._chatRoomWindow.Close();
                this._chatRoomWindow = null;

                //放入main窗口
                this.mainGrid.Children.Add(this.chatRoomView);
                this.UpdateMainGridLayout();
                this.UpdateAndNotifyVisibilityChanged();
            }
        }
        #endregion

        #region 回调
        /// <summary>
        /// Join, leave and command events go to both children. Participant updates and volume
        /// changes go only to the member list, and chat messages only to the chat room.
        /// </summary>
        public void ParticipantJoinEvent(JCConferenceParticipant p)
        {
            this.memberListView.ParticipantJoinEvent(p);
            this.chatRoomView.ParticipantJoinEvent(p);
        }

        public void ParticipantLeaveEvent(JCConferenceParticipant p)
        {
            this.memberListView.ParticipantLeaveEvent(p);
            this.chatRoomView.ParticipantLeaveEvent(p);
        }

        public void ParticipantUpdateEvent(JCConferenceParticipant p, JCConferenceParticipantChangedParam changedParam)
        {
            this.memberListView.ParticipantUpdateEvent(p, changedParam);
        }

        public void ParticipantVolumeChangedEvent(List<JCConferenceParticipant> memberList)
        {
            this.memberListView.ParticipantVolumeChangedEvent(memberList);
        }

        public void CommandReceivedEvent(JCConferenceCommandInfo commandInfo)
        {
            this.memberListView.CommandReceivedEvent(commandInfo);
            this.chatRoomView.CommandReceivedEvent(commandInfo);
        }

        public void ChatInfoReceivedEvent(string content, string fromUserId, bool publicOrPrivateChat)
        {
            this.chatRoomView.ChatInfoReceivedEvent(content, fromUserId, publicOrPrivateChat);
        }
        #endregion
    }
}
