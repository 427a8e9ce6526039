/*
 * A participant panel for a joined meeting. It binds its list to the meeting's member data source
 * and offers a name search, per-member actions (mic, member menu, chat, take back host) and a
 * bottom bar chosen by the local user's role. The owner forwards conference events to the public
 * Participant*Event and CommandReceivedEvent methods. These refresh the member count and, when a
 * host change involves the local user, the bottom bar. _isPopOut controls whether the title shows,
 * which bottom bar appears and whether a merge item is added to the host menu. PopOut and Merge
 * update that state before notifying the owner through OperateAction. Load must succeed before the
 * handlers that use _meeting without a null check.
 */
using JCSDK;
using static JCSDK.JCConference;
using SelmeVex.Src.CustomControls;
using SelmeVex.Src.Meeting.AlertView;
using SelmeVex.Src.Meeting.Menu;
using SelmeVex.Src.Meeting.Schedule;
using SelmeVex.Src.Meeting.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace SelmeVex.Src.Meeting.UI
{
    public partial class MemberListView : UserControl
    {
        private JMMeeting _meeting = null;
        /// <summary>
        /// Starts empty and is replaced in Load by the meeting's own data source, so searching
        /// filters the same collection the list shows.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<MemberViewModel> _memberList = new System.Collections.ObjectModel.ObservableCollection<MemberViewModel>();
        /// <summary>
        /// Called with the formatted count text, e.g. " (5)".
        /// </summary>
        public Action<String> MemberCountChanged = null;
        /// <summary>
        /// Number of left presses in the current double-click window; listItem_MouseLeftButtonDown
        /// reads it by parity.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// Non-null only while a 200 ms double-click window is open.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer _doubleClickTimer = null;

        public enum OperateType
        {
            Close, PopOut, Merge
        }

        public Action<OperateType> OperateAction = null;

        public MemberListView()
        {
            InitializeComponent();

            searchBar.TextChanged += SearchBar_TextChanged;
        }

        /// <summary>
        /// Empty text restores the full bound collection. Otherwise it shows members whose display
        /// name contains the text, ignoring case in the current culture; for example, "an" matches
        /// "Daniel". The "no participants" label shows only when nothing matches.
        /// </summary>
        private void SearchBar_TextChanged(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                this.listBox.ItemsSource = _memberList;
                tbNoParticipantsFound.Visibility = Visibility.Hidden;
            }
            else
            {
                var filterList = _memberList.Where(m => m.DisplayName.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0);
                this.listBox.ItemsSource = filterList;
                // Count() runs the filter again over the current members.
                if (filterList.Count() > 0)
                {
                    tbNoParticipantsFound.Visibility = Visibility.Hidden;
                }
                else
                {
                    tbNoParticipantsFound.Visibility = Visibility.Visible;
                }
            }
        }

        public void Load(JMMeeting meeting)
        {
            // Only a joined meeting is accepted; any other state leaves the panel unbound.
            if (meeting == null || meeting.State != JMMeetingState.Joined)
            {
                return;
            }

            _meeting = meeting;
            this.listBox.ItemsSource = meeting.MemberDataSource;
            _memberList = _meeting.MemberDataSource;
            UpdateMemberCount();
            UpdateBottomBar();
        }

        //发生成员状态变化需要统一更新
        private void UpdateMemberCount()
        {
            // With 5 members, this sets " (5)" and passes the same text to MemberCountChanged.
            tbMemberCount.Text = " (" + _meeting.MemberDataSource.Count + ")";
            MemberCountChanged?.Invoke(tbMemberCount.Text);
        }

        /// <summary>
        /// The chairman always gets the host bar. A creator who is not chairman gets the creator
        /// bar while docked, or the member bar with the take-back button while popped out. Any
        /// other member sees the member bar only when popped out and the meeting window is visible,
        /// and otherwise sees no bar.
        /// </summary>
        private void UpdateBottomBar()
        {
            if (_meeting.IsChairman)       //主持人
            {
                hostBottomBar.Visibility = Visibility.Visible;
                creatorBottomBar.Visibility = Visibility.Collapsed;
                memberBottomBar.Visibility = Visibility.Collapsed;
            }
            else
            {
                if (_meeting.ConfInfo.Creator.Equals(_meeting.ConfInfo.SelfParticipant.UserId))//创建者
                {
                    if (_isPopOut)
                    {
                        creatorBottomBar.Visibility = Visibility.Collapsed;
                        hostBottomBar.Visibility = Visibility.Collapsed;
                        memberBottomBar.Visibility = Visibility.Visible;
                        TakeBackBtn.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        creatorBottomBar.Visibility = Visibility.Visible;
                        hostBottomBar.Visibility = Visibility.Collapsed;
                        memberBottomBar.Visibility = Visibility.Collapsed;
                        TakeBackBtn.Visibility = Visibility.Collapsed;
                    }
                }
                else   //普通成员
                {
                    hostBottomBar.Visibility = Visibility.Collapsed;
                    creatorBottomBar.Visibility = Visibility.Collapsed;
                    memberBottomBar.Visibility = _isPopOut && _meeting.MeetingWindow.IsVisible ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Opens the mute-all-audio dialog on the meeting window; its choices come back through
        /// CheckValueChange.
        /// </summary>
        private void BtnMuteAll_Click(object sender, RoutedEventArgs e)
        {
            if (_meeting != null)
            {
                MuteAllAudioAlertView alert = new MuteAllAudioAlertView();
                alert.MuteAllAudio += CheckValueChange;
                alert.ShowOnWindow(_meeting.MeetingWindow);
            }
        }

        /// <summary>
        /// The dialog's checkbox results are keyed by their localized label strings. Each choice
        /// becomes a 1/0 conference property before the engine call. Audio then mutes everyone;
        /// video disables everyone's video.
        /// </summary>
        private void CheckValueChange(AlertType alertType, Dictionary<string, bool> dictionary)
        {
            if (alertType == AlertType.MuteAllAudio)
            {
                _meeting.ConfEngine.SetConferenceProperty(JCConferencePropertyType.JCConferencePropertyTypeAutoUnmute, dictionary[Strings.Get("STRING_AllowParticipantsToUnmute")] ? 1 : 0);
                _meeting.ConfEngine.SetConferenceProperty(JCConferencePropertyType.JCConferencePropertyTypeMuteOnEntry, dictionary[Strings.Get("STRING_MuteWhenParticipantsJoin")] ? 1 : 0);
                _meeting.ConfEngine.MuteAll(true);
            }
            else if (alertType == AlertType.MuteAllVideo)
            {
                _meeting.ConfEngine.SetConferenceProperty(JCConferencePropertyType.JCConferencePropertyTypeAutoUnmuteVideo, dictionary[Strings.Get("STRING_AllowParticipantsOpenCamera")] ? 1 : 0);
                _meeting.ConfEngine.SetConferenceProperty(JCConferencePropertyType.JCConferencePropertyTypeMuteOnEntryVideo, dictionary[Strings.Get("STRING_CloseCameraWhenParticipantsJoin")] ? 1 : 0);
                _meeting.ConfEngine.EnableAllVideo(false);
            }
        }

        /// <summary>
        /// Opens the video variant of the dialog, whose result reaches CheckValueChange as
        /// MuteAllVideo.
        /// </summary>
        private void BtnUnmuteAll_Click(object sender, RoutedEventArgs e)
        {
            if (_meeting != null)
            {
                MuteAllVideoAlertView alert = new MuteAllVideoAlertView();
                alert.MuteAllVideo += CheckValueChange;
                alert.ShowOnWindow(_meeting.MeetingWindow);
            }
        }

        /// <summary>
        /// The list is bound to the data source, so these events only need to refresh the count
        /// text.
        /// </summary>
        public void ParticipantJoinEvent(JCConferenceParticipant p)
        {
            if (_meeting == null)
            {
                return;
            }

            UpdateMemberCount();
        }

        public void ParticipantLeaveEvent(JCConferenceParticipant p)
        {
            if (_meeting == null)
            {
                return;
            }

            UpdateMemberCount();
        }

        public void ParticipantUpdateEvent(JCConferenceParticipant p, JCConferenceParticipantChangedParam changedParam)
        {
            if (_meeting == null)
            {
                return;
            }

            UpdateMemberCount();
        }

        public void ParticipantVolumeChangedEvent(List<JCConferenceParticipant> memberList)
        {
        }

        /// <summary>
        /// In a host-change command, a changed participant still marked chairman is taken as the
        /// old host and any other as the new one. For example, with [A (chairman), B] and the local
        /// user B, oldHost=A and newHost=B, so the bar is refreshed.
        /// </summary>
        public void CommandReceivedEvent(JCConferenceCommandInfo commandInfo)
        {
            if (_meeting == null)
            {
                return;
            }

            if (commandInfo.Type == JCConferenceCommandInfoType.JCConferenceCommandInfoTypeChangeHost)
            {
                string oldHost = "";
                string newHost = "";

                foreach (JCConferenceParticipant p in commandInfo.ChangedParticipants)
                {
                    if (p.IsChairman)
                    {
                        oldHost = p.UserId;
                    }
                    else
                    {
                        newHost = p.UserId;
                    }
                }

                JCConferenceParticipant self = _meeting.ConfInfo.SelfParticipant;
                if (string.Equals(self.UserId, oldHost) || string.Equals(self.UserId, newHost))
                {
                    UpdateBottomBar();
                }
            }
        }

        /// <summary>
        /// Each row's Tag holds the member's user id. The member control menu opens at the mouse if
        /// the meeting provides one.
        /// </summary>
        private void listItem_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            string userId = (sender as Grid).Tag as string;
            MemberViewModel model = _meeting.DequeueMemberModelFromDataSource(userId);
            if (model == null)
            {
                return;
            }

            ContextMenu menu = _meeting.CreateMemberCtrlContextMenu(model);
            if (menu != null)
            {
                menu.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
                menu.IsOpen = true;
            }
        }

        /// <summary>
        /// Tells single presses from double presses by parity. An odd press starts a 200 ms timer
        /// that resets the count when it fires. An even press cancels the timer and opens a chat
        /// with that member unless it is the local user. For example, a second press at 150 ms
        /// makes count 2 and opens the chat; a second press at 250 ms finds count already reset, so
        /// it counts as 1 and starts a new timer.
        /// </summary>
        private void listItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            count++;

            if (count % 2 == 0)
            {
                count = 0;
                if (_doubleClickTimer != null)
                {
                    _doubleClickTimer.Stop();
                    _doubleClickTimer = null;
                }

                string userId = (sender as Grid).Tag as string;
                if (!_meeting.DequeueMemberModelFromDataSource(userId).IsMyself)
                {
                    _meeting.MeetingWindow.ShowChatRoom(userId);
                }
            }
            else
            {
                _doubleClickTimer = new System.Windows.Threading.DispatcherTimer();
                _doubleClickTimer.Interval = TimeSpan.FromMilliseconds(200);
                _doubleClickTimer.Tick += (sender1, e1) =>
                {
                    count = 0;
                    _doubleClickTimer.Stop();
                    _doubleClickTimer = null;
                };
                _doubleClickTimer.Start();
            }
        }

        //切换显示状态
        private void BtnMoreAction_Click(object sender, RoutedEventArgs e)
        {
            var itemList = new List<string>();
            itemList.Add(Strings.Get("STRING_Close"));
            itemList.Add(Strings.Get("STRING_PopOut"));
            var menu = JCContextMenu.CreateTextContextMenu(itemList, BtnMoreActionMenu_ItemClick);
            menu.MinWidth = 80;
            menu.Placement = System.Windows.Controls.Primitives.PlacementMode.Left;
            menu.PlacementTarget = sender as FrameworkElement;
            menu.HorizontalOffset = 24;
            menu.VerticalOffset = 24;
            menu.IsOpen = true;
        }

        /// <summary>
        /// Matches by localized header text, so the labels must match the strings used in
        /// BtnMoreAction_Click.
        /// </summary>
        private void BtnMoreActionMenu_ItemClick(object sender, RoutedEventArgs e)
        {
            string str = (sender as MenuItem).Header as string;

            if (str == (Strings.Get("STRING_Close")))
            {
                OperateAction?.Invoke(OperateType.Close);
            }
            else if (str == (Strings.Get("STRING_PopOut")))
            {
                PopOut();
            }
        }

        //host的更多设置
        private void BtnHostMoreAction_Click(object sender, RoutedEventArgs e)
        {
            ShowContextMenu();
        }

        /// <summary>
        /// The final order is: lower all hands, a split line, the safety and meeting settings, the
        /// hand-up reminder toggle, and, only when popped out, a split line plus a merge item.
        /// </summary>
        private void ShowContextMenu()
        {
            //  设置项
            var itemList = new List<JCMenuItem>();
            // The empty list is discarded; the settings helper provides the starting items.
            itemList = MeetingSettingItems.GetSafeAndMeetingSettingList(_meeting);

            //  主持人权限项
            var chairmanItem = Items.GetNormalIconItem("STRING_HandUpReminders", _meeting.IsHandUpRemind,
                (object o, RoutedEventArgs e) =>
                {
                    _meeting.IsHandUpRemind = (o as JCMenuItem).IsChecked;
                });
            itemList.Add(chairmanItem);
            var itemAllLower = Items.GetNormalIconItem("STRING_LowAllHands", false,
                (object o, RoutedEventArgs e) =>
                {
                    _meeting.LowerAllHands();
                });
            // Lowering all hands is enabled only if some participant has a hand up.
            itemAllLower.IsEnabled = _meeting.ConfInfo.Participants.Any(item => item.IsHandUp);
            itemList.Insert(0, Items.GetSplitLineItem());
            itemList.Insert(0, itemAllLower);
            if (_isPopOut)
            {
                var itemSplitLine = Items.GetSplitLineItem();
                itemList.Add(itemSplitLine);
                JCMenuItem menuItem = new JCMenuItem("STRING_MergeToMeetingWindows", null);
                menuItem.Click += (object o, RoutedEventArgs e) =>
                {
                    Merge();
                };
                menuItem.Style = (Style)Application.Current.FindResource("SelectIconTextMenuItem");
                itemList.Add(menuItem);
            }

            var menu = Items.GetContextMenu(itemList);
            menu.MinWidth = 80;
            menu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            menu.VerticalOffset = 4;
            menu.PlacementTarget = hostMoreBtn as UIElement;
            menu.IsOpen = true;
        }

        private void BtnMerge_Click(object sender, RoutedEventArgs e)
        {
            Merge();
        }

        /// <summary>
        /// The pop-out state is applied first so the bottom bar is already correct when the owner
        /// moves the panel.
        /// </summary>
        public void PopOut()
        {
            UpdateWhenPopOutChanged(true);
            OperateAction?.Invoke(OperateType.PopOut);
        }

        public void Merge()
        {
            UpdateWhenPopOutChanged(false);
            OperateAction?.Invoke(OperateType.Merge);
        }

        /// <summary>
        /// The bar only needs a refresh while popped out, because only then does the member bar
        /// depend on the meeting window's visibility.
        /// </summary>
        public void MeetingWindowVisibleChanged()
        {
            if (_isPopOut)
            {
                UpdateBottomBar();
            }
        }

        private bool _isPopOut = false;
        private void UpdateWhenPopOutChanged(bool isPopOut)
        {
            _isPopOut = isPopOut;
            TitleGrid.Visibility = _isPopOut ? Visibility.Collapsed : Visibility.Visible;
            UpdateBottomBar();
            if (_isPopOut)
            {
                hostBottomBar.HorizontalAlignment = HorizontalAlignment.Right;
                hostBottomBar.Margin = new Thickness(0, 0, 0, -8);
            }
            else
            {
                hostBottomBar.HorizontalAlignment = HorizontalAlignment.Stretch;
                hostBottomBar.Margin = new Thickness(0);
            }
        }

        /// <summary>
        /// Keeps the last member menu so its Closed handler can be detached before a new menu
        /// replaces it.
        /// </summary>
        private ContextMenu _menu = null;

        /// <summary>
        /// If the member is no longer found, the toggle stays unchecked. Otherwise the toggle and
        /// the member's list selection stay on while the menu is open, and menu_Closed turns both
        /// off.
        /// </summary>
        private void MoreBtn_Click(object sender, RoutedEventArgs e)
        {
            if (_menu != null)
            {
                _menu.Closed -= this.menu_Closed;
            }

            ToggleButton btn = sender as ToggleButton;
            string userId = btn.Tag as string;
            MemberViewModel model = _meeting.DequeueMemberModelFromDataSource(userId);
            if (model == null)
            {
                return;
            }

            btn.IsChecked = true;
            model.IsSelectedInMemberListView = true;
            _menu = _meeting.CreateMemberCtrlContextMenu(model);
            if (_menu != null)
            {
                _menu.PlacementTarget = btn;
                _menu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                _menu.VerticalOffset = 4;
                _menu.IsOpen = true;
                _menu.Closed += this.menu_Closed;
            }
        }

        private void menu_Closed(object sender, RoutedEventArgs e)
        {
            // PlacementTarget is the toggle set in MoreBtn_Click, and its Tag gives the member id.
            ToggleButton btn = (sender as ContextMenu).PlacementTarget as ToggleButton;
            btn.IsChecked = false;

            string userId = btn.Tag as string;
            MemberViewModel model = _meeting.DequeueMemberModelFromDataSource(userId);
            if (model != null)
            {
                model.IsSelectedInMemberListView = false;
            }
        }

        /// <summary>
        /// Flips audio based on the member's current AudioOn. For the local user it stops or starts
        /// local audio; for anyone else it asks the engine to mute or unmute that user id.
        /// </summary>
        private void MicBtn_Click(object sender, RoutedEventArgs e)
        {
            string userId = (sender as JCButton).Tag as string;
            MemberViewModel model = _meeting.DequeueMemberModelFromDataSource(userId);
            if (model.IsMyself)
            {
                if (model.AudioOn)
                {
                    _meeting.StopAudio();
                }
                else
                {
                    _meeting.StartAudio(true);
                }
            }
            else
            {
                if (model.AudioOn)
                {
                    _meeting.ConfEngine.Mute(true, model.UserId);
                }
                else
                {
                    _meeting.ConfEngine.Mute(false, model.UserId);
                }
            }
        }

        /// <summary>
        /// Chooses which row buttons appear on hover. The chairman sees no chat or take-back
        /// button. Other local users see no chat button on their own row and a chat button on
        /// everyone else's. They see the take-back button only on the current host's row, and only
        /// if they created the meeting.
        /// </summary>
        private void listItem_MouseEnter(object sender, MouseEventArgs e)
        {
            string userId = (sender as Grid).Tag as string;
            MemberViewModel model = _meeting.DequeueMemberModelFromDataSource(userId);

            //主持人
            if (_meeting.IsChairman)
            {
                model.ShowChatButton = false;
                model.ShowTakeBackHostButton = false;
            }
            else
            {
                //自己
                if (model.IsMyself)
                {
                    model.ShowChatButton = false;
                }
                else
                {
                    model.ShowChatButton = true;
                    //创建者
                    if (model.IsHost && _meeting.ConfInfo.Creator.Equals(_meeting.ConfInfo.SelfParticipant.UserId))
                    {
                        model.ShowTakeBackHostButton = true;
                    }
                    else
                    {
                        model.ShowTakeBackHostButton = false;
                    }
                }
            }
        }

        private void ChatBtn_Click(object sender, RoutedEventArgs e)
        {
            string userId = (sender as Button).Tag as string;
            _meeting.MeetingWindow.ShowChatRoom(userId);
        }

        /// <summary>
        /// Opens the invite window for the current meeting; it does nothing before Load.
        /// </summary>
        private void CopyBtn_Click(object sender, RoutedEventArgs e)
        {
            if (_meeting == null)
            {
                return;
            }

            ScheduleMeetingInviteWindow.ShowWindow(_meeting);
        }

        /// <summary>
        /// A ChangeChairman result of -1 is treated as failure. On any other result, the take-back
        /// button on that member's row is hidden.
        /// </summary>
        private void BtnTakeBackHost_Click(object sender, RoutedEventArgs e)
        {
            if (_meeting.ConfEngine.ChangeChairman(_meeting.ConfInfo.SelfParticipant.UserId) != -1)
            {
                string userId = (sender as FrameworkElement).Tag as string;
                MemberViewModel host = _meeting.DequeueMemberModelFromDataSource(userId);
                if (host != null)
                {
                    host.ShowTakeBackHostButton = false;
                }
            }
        }
    }
}
