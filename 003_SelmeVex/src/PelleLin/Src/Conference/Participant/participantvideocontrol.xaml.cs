/*
 * Shows conference participants as video tiles and keeps the tile grid in step with conference
 * events. LoadParticipant subscribes to the conference manager's join, leave, update, candidate
 * and focus events, and builds one model and one MeetingActorView per normal participant. The
 * events, double-clicks and SetLayout then add, remove or reassign tiles and change the layout
 * mode. Every change ends in ReloadLayout, which places the tiles into MainGrid, or into FocusGrid
 * for the large tile in list mode. UpdateLayoutSize then sizes both grids to keep a widescreen
 * ratio, and it runs again on every resize. ClearParticipant unsubscribes and disposes everything.
 */
using PelleLin.Src.Conference.Base.Model;
using PelleLin.Src.Conference.Base.View;
using PelleLin.Src.Conference.Main;
using PelleLin.Src.CustomControls;
using SelmeVex.Src.CustomControls;
using static JCSDK.JCConference;
using SelmeVex;
using SelmeVex.Utils;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace PelleLin.Src.Conference.Participant
{
    /// <summary>
    /// ParticipantVideoControl.xaml 的交互逻辑
    /// </summary>
    public partial class ParticipantVideoControl : UserControl
    {
        /// <summary>
        /// Owner window for the confirmation and notice boxes opened from the context menu.
        /// </summary>
        public Window ParentWindow;
        /// <summary>
        /// Grid tiles everyone, List puts one large tile beside a column of small ones, Single
        /// shows one double-clicked tile, and Focus shows the first focused participant.
        /// </summary>
        public enum LayoutMode
        {
            Grid = 0, List = 1, Single = 2, Focus = 3
        };

        /// <summary>
        /// Upper bound on tiles. Once it is reached, new joiners only take over tiles whose
        /// participant has not joined.
        /// </summary>
        const int MaxCount = 16;
        /// <summary>
        /// Current mode read by ReloadLayout and UpdateLayoutSize. It starts as Grid and is reset
        /// to Grid by LoadParticipant.
        /// </summary>
        LayoutMode _layoutMode = LayoutMode.Grid;
        /// <summary>
        /// Tile shown alone in Single mode. It is cleared when the mode leaves Single or when its
        /// participant is removed.
        /// </summary>
        MeetingActorView _singleActorView = null;
        /// <summary>
        /// Large tile placed in FocusGrid in List mode. When null, SetListLayout falls back to the
        /// first joined tile.
        /// </summary>
        MeetingActorView _majorActorView = null;
        /// <summary>
        /// Mode saved by setFocusLayout when Focus is entered, and restored when the focus list
        /// becomes empty.
        /// </summary>
        LayoutMode _preLayoutMode;

        /// <summary>
        /// Tile models, kept in the same order as mActorViewCollection. Both get the chairman
        /// inserted at index 0 and other entries appended, and entries are removed from both
        /// together.
        /// </summary>
        ObservableCollection<MeetingActorModel> mParticipantDataSource = new ObservableCollection<MeetingActorModel>();
        /// <summary>
        /// Tile views in display order. Grid placement uses their index, so the chairman's tile
        /// comes first.
        /// </summary>
        ObservableCollection<MeetingActorView> mActorViewCollection = new ObservableCollection<MeetingActorView>();
        /// <summary>
        /// Tiles of the currently focused participants. Only the first is shown in Focus mode.
        /// </summary>
        List<MeetingActorView> _foucsActorViews = new List<MeetingActorView>();

        /// <summary>
        /// Handlers are kept in fields so AddDelegate subscribes each one only once and
        /// RemoveDelegate can detach the same instance.
        /// </summary>
        JCConfManager.OnParticipantJoinEvent _participantJoin = null;
        JCConfManager.OnParticipantLeftEvent _participantLeft = null;
        JCConfManager.OnParticipantUpdateEvent _participantUpdate = null;
        JCConfManager.OnCandidatesChangedEvent _candidatesChanged = null;
        JCConfManager.OnFocusEvent _focusEvent = null;

        public ParticipantVideoControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unsubscribes first, so no conference event can rebuild tiles while they are being torn
        /// down. It then empties the grid and disposes every view before dropping the references.
        /// </summary>
        public void ClearParticipant()
        {
            RemoveDelegate();
            this.MainGrid.Children.Clear();
            this.MainGrid.ColumnDefinitions.Clear();
            this.MainGrid.RowDefinitions.Clear();
            mParticipantDataSource.Clear();
            foreach (var view in mActorViewCollection)
            {
                view.Dispose();
            }
            mActorViewCollection.Clear();
            if (_singleActorView != null)
            {
                _singleActorView = null;
            }
            if (_majorActorView != null)
            {
                _majorActorView = null;
            }
        }

        /// <summary>
        /// Subscribes before rebuilding, so events after this point reach the new tiles. Old views
        /// are disposed before the collections are refilled from the conference's participant list.
        /// </summary>
        public void LoadParticipant()
        {
            AddDelegate();
            mParticipantDataSource.Clear();
            foreach (var view in mActorViewCollection)
            {
                view.Dispose();
            }
            mActorViewCollection.Clear();

            var foucsUserids = new List<string>();
            List<JCConferenceParticipant> participants = JCConfManager.Shared.Conference.ConferenceInfo.Participants;
            for (int i = 0; i < participants.Count; i++)
            {
                var participant = participants[i];
                // CreateActor skips non-normal participants and moves the chairman to the front.
                // Past MaxCount it only swaps joined participants into tiles held by participants
                // who have not joined.
                CreateActor(participant);
                if (participant.IsFocus)
                {
                    foucsUserids.Add(participant.UserId);
                }
            }
            // The focus branch runs only when ids were collected. Otherwise the mode resets to
            // Grid and the tiles are laid out again.
            if (foucsUserids.Count > 0)
            {
                setFocusLayout(foucsUserids);
            }
            else
            {
                _layoutMode = LayoutMode.Grid;
                ReloadLayout();
            }
        }

        /// <summary>
        /// Applies the render path chosen by the manager's RenderByZmf flag to every tile, so all
        /// tiles use the same path.
        /// </summary>
        public void SwitchVideoRenderMode()
        {
            if (JCManager.Shared().RenderByZmf)
            {
                foreach (var view in mActorViewCollection)
                {
                    view.StartZmfRender();
                }
            }
            else
            {
                foreach (var view in mActorViewCollection)
                {
                    view.StartRenderEx();
                }
            }
        }

        /// <summary>
        /// Only the first local tile is refreshed. The loop stops there.
        /// </summary>
        public void UpdateLocalVideoWhenCameraChanged()
        {
            foreach (var view in mActorViewCollection)
            {
                if (view.Actor.IsLocal)
                {
                    view.UpdateUI();
                    break;
                }
            }
        }

        /// <summary>
        /// Adds a tile for each candidate id not already shown, while fewer than MaxCount tiles
        /// exist. These models carry only the id and display name, not a participant object. The
        /// layout is rebuilt only when at least one tile was added.
        /// </summary>
        public void AddCandidates(List<JCConferenceCandidate> candidates)
        {
            bool updateNeeded = false;
            foreach (var candidate in candidates)
            {
                MeetingActorModel meetingActordata = DequeueMeetingActorInParticipantDataSource(candidate.UserId);
                if (meetingActordata == null && mParticipantDataSource.Count < MaxCount)
                {
                    updateNeeded = true;
                    meetingActordata = new MeetingActorModel();
                    meetingActordata.UserID = candidate.UserId;
                    meetingActordata.UserDisplayName = candidate.DisplayName;

                    MeetingActorView meetingActorView = new MeetingActorView(meetingActordata);
                    meetingActorView.MouseDoubleClick += MeetingActorViewDoubleClick;
                    meetingActorView.MouseRightButtonDown += MeetingActorViewMouseRightButtonDown;
                    mParticipantDataSource.Add(meetingActordata);
                    mActorViewCollection.Add(meetingActorView);
                }
            }

            if (updateNeeded)
            {
                ReloadLayout();
            }
        }

        /// <summary>
        /// Fills free tile slots with participants who have not joined. It is called after a leave
        /// or a candidate change.
        /// </summary>
        void UpdateCandidatesIfNeeded()
        {
            if (mActorViewCollection.Count >= MaxCount)
            {
                return;
            }

            var participants = JCConfManager.Shared.Conference.ConferenceInfo.Participants;
            // Equal counts mean every participant already has a tile, so the scan is skipped.
            if (mActorViewCollection.Count == participants.Count)
            {
                return;
            }

            foreach (var p in participants)
            {
                // Only non-joined participants are added here. Above MaxCount, CreateActor hands
                // them to CreateActorEx, which returns at once for non-joined participants, so the
                // cap holds.
                if (!p.IsJoined && !mActorViewCollection.Any(m => m.Actor.UserID == p.UserId))
                {
                    CreateActor(p);
                }
            }

            ReloadLayout();
        }

        /// <summary>
        /// 设置分屏模式
        /// </summary>
        /// <param name="mode">分屏模式</param>
        /// <returns>是否设置成功</returns>
        public bool SetLayout(LayoutMode mode)
        {
            if (mode == LayoutMode.Single ||  mode == LayoutMode.Focus)
            {
                return false;
            }
            if (_layoutMode == LayoutMode.Focus)
            {
                return false;
            }
            if (_layoutMode == mode)
            {
                return false;
            }
            _layoutMode = mode;
            // Leaving Single drops the single-tile reference so a later double-click starts clean.
            if (mode != LayoutMode.Single && _singleActorView != null)
            {
                _singleActorView = null;
            }
            ReloadLayout();
            return true;
        }

        /// <summary>
        /// An existing tile for this user is only refreshed in place. A new tile is created and the
        /// layout rebuilt otherwise.
        /// </summary>
        public void AddMeetingActorView(JCConferenceParticipant participant)
        {
            if (mParticipantDataSource == null || participant == null)
            {
                return;
            }

            var meetingActorView = DequeueReusableViewInActorViewCollection(participant.UserId);
            if (meetingActorView != null)
            {
                meetingActorView.UpdateUI();
            }
            else
            {
                CreateActor(participant);
                ReloadLayout();
            }
        }

        /// <summary>
        /// Adds a model and view pair for a normal participant. Other participant types are
        /// ignored. The chairman goes to index 0 of both collections so the chairman's tile is laid
        /// out first. The caller must run ReloadLayout for the tile to appear.
        /// </summary>
        void CreateActor(JCConferenceParticipant participant)
        {
            if (participant.Type != JCConferenceParticipantType.JC_CONFERENCE_PARTICIPANT_TYPE_NORMAL)
            {
                return;
            }

            // At the cap, no tile is added. CreateActorEx may instead reassign an existing tile.
            if (mParticipantDataSource.Count >= MaxCount)
            {
                CreateActorEx(participant);
                return;
            }

            var meetingActordata = new MeetingActorModel(participant);
            var meetingActorView = new MeetingActorView(meetingActordata);
            // Starting value for the tile. The grid and list layouts overwrite it when they place
            // the tile.
            meetingActorView.VideoLevelIndex = 2;
            meetingActorView.MouseDoubleClick += MeetingActorViewDoubleClick;
            meetingActorView.MouseRightButtonDown += MeetingActorViewMouseRightButtonDown;
            if (participant.IsChairman)
            {
                this.mParticipantDataSource.Insert(0, meetingActordata);
                this.mActorViewCollection.Insert(0, meetingActorView);
            }
            else
            {
                this.mParticipantDataSource.Add(meetingActordata);
                this.mActorViewCollection.Add(meetingActorView);
            }
        }

        /// <summary>
        /// When the tiles are full, finds the first tile whose participant has not joined and
        /// points its model at the joining participant. The tile stays in place, so no layout
        /// rebuild is needed for it. The call does nothing when below the cap, when the joiner has
        /// not joined, or when every tile holds a joined participant.
        /// </summary>
        void CreateActorEx(JCConferenceParticipant participant)
        {
            if (mParticipantDataSource.Count < MaxCount)
            {
                return;
            }
            if (!participant.IsJoined)
            {
                return;
            }
            for (int i = 0; i < mParticipantDataSource.Count; i++)
            {
                var actorModel = mParticipantDataSource[i];
                if (!actorModel.IsJoined)
                {
                    var actorView = DequeueReusableViewInActorViewCollection(actorModel.UserID);
                    // The view is disposed before the model's participant is swapped, and it is
                    // then refreshed from the new participant.
                    actorView.Dispose();
                    actorModel.Participant = participant;
                    actorView.UpdateUI();
                    return;
                }
            }
        }

        /// <summary>
        /// Removes the user's model and view and clears any layout reference to that tile. A lost
        /// Single tile returns the mode to Grid. A removed last focus tile restores the mode saved
        /// before Focus. The rebuild then runs once. In List mode, a cleared major tile lets
        /// SetListLayout pick the first joined tile.
        /// </summary>
        public void RemoveMeetingActorView(string userId)
        {
            if (mParticipantDataSource == null)
            {
                return;
            }

            MeetingActorModel meetingActordata = DequeueMeetingActorInParticipantDataSource(userId);
            if (meetingActordata == null)
            {
                return;
            }
            mParticipantDataSource.Remove(meetingActordata);

            MeetingActorView meetingActorView = DequeueReusableViewInActorViewCollection(meetingActordata.UserID);
            if (meetingActorView != null)
            {
                meetingActorView.Dispose();
                mActorViewCollection.Remove(meetingActorView);
            }

            if (_majorActorView != null && _majorActorView.Actor.UserID == userId)
            {
                _majorActorView = null;
            }
            if (_singleActorView != null && _singleActorView.Actor.UserID == userId)
            {
                _singleActorView = null;
                if (_layoutMode == LayoutMode.Single)
                {
                    _layoutMode = LayoutMode.Grid;
                }
            }

            if (_foucsActorViews.Contains(meetingActorView))
            {
                _foucsActorViews.Remove(meetingActorView);
                if (_foucsActorViews.Count == 0)
                {
                    _layoutMode = _preLayoutMode;
                }
            }

            ReloadLayout();
        }

        /// <summary>
        /// Linear search that returns, without removing, the first view whose actor has this user
        /// id. An empty or null id gives null.
        /// </summary>
        MeetingActorView DequeueReusableViewInActorViewCollection(string userId)
        {
            if (string.IsNullOrEmpty(userId))
            {
                return null;
            }
            if (this.mActorViewCollection == null)
            {
                return null;
            }

            MeetingActorView foundView = null;
            foreach (var view in mActorViewCollection)
            {
                if (string.Equals(view.Actor.UserID, userId))
                {
                    foundView = view;
                    break;
                }
            }
            return foundView;
        }

        /// <summary>
        /// Linear search that returns, without removing, the first model with this user id. It
        /// returns null when none matches.
        /// </summary>
        MeetingActorModel DequeueMeetingActorInParticipantDataSource(string userId)
        {
            MeetingActorModel foundData = null;
            foreach (var data in mParticipantDataSource)
            {
                if (string.Equals(data.UserID, userId))
                {
                    foundData = data;
                    break;
                }
            }
            return foundData;
        }

        /// <summary>
        /// Right-click menu, only for the chairman and only on tiles of joined participants.
        /// </summary>
        void MeetingActorViewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            var selfParticipant = JCConfManager.Shared.Conference.ConferenceInfo.SelfParticipant;
            if (!selfParticipant.IsChairman)
            {
                return;
            }
            MeetingActorView view = sender as MeetingActorView;
            if (!view.Actor.IsJoined)
            {
                return;
            }

            List<string> items = null;
            // For the chairman's own tile, only the focus item is offered.
            if (view.Actor.UserID == selfParticipant.UserId)
            {
                string foucs = view.Actor.Participant.IsFocus ? JCContextMenu.TitleCancelFocus : JCContextMenu.TitleFocus;
                items = new List<string> { foucs };
            }
            else
            {
                string mute = view.Actor.Participant.IsMute ? JCContextMenu.TitleUnmute : JCContextMenu.TitleMute;
                items = new List<string> { mute, JCContextMenu.TitleSetHost, JCContextMenu.TitleKick };
            }

            var menu = JCContextMenu.CreateContextMenuEx(items, menuItem_Click);
            // The user id travels on the menu's Tag, and menuItem_Click reads it back from the
            // clicked item's parent ContextMenu.
            menu.Tag = view.Actor.UserID;
            menu.IsOpen = true;
        }

        /// <summary>
        /// Looks the participant up again by the id on the menu's Tag, so the action uses current
        /// state. The item is dispatched by comparing its header text with the JCContextMenu title
        /// constants. If the participant can no longer be found, nothing happens.
        /// </summary>
        void menuItem_Click(object sender, RoutedEventArgs e)
        {
            var item = sender as MenuItem;
            var parent = (item.Parent as ContextMenu).Tag;
            JCConferenceParticipant participant = null;
            if (parent is string)
            {
                var userId = parent as string;
                participant = JCConfManager.Shared.GetParticipant(userId);
            }

            if (participant == null)
            {
                return;
            }

            var header = item.Header as string;
            if (header.Equals(JCContextMenu.TitleMute) || header.Equals(JCContextMenu.TitleUnmute))
            {
                // Sends the opposite of the participant's current mute state. Mute and Unmute
                // therefore both act as a toggle.
                JCConfManager.Shared.Conference.Mute(!participant.IsMute, participant.UserId);
            }
            else if (header.Equals(JCContextMenu.TitleSetHost))
            {
                var title = string.Format(Strings.MakeHostDescriptionFormat, participant.DisplayName);
                // Changing the chairman and kicking a participant both wait for OK in a modal box
                // owned by ParentWindow.
                if (JCMessageBox.Show(ParentWindow, title, Strings.MakeHost, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    JCConfManager.Shared.Conference.ChangeChairman(participant.UserId);
                }
            }
            else if (header.Equals(JCContextMenu.TitleKick))
            {
                var title = string.Format(Strings.RemoveDescriptionFormat, participant.DisplayName);
                if (JCMessageBox.Show(ParentWindow, title, Strings.Remove, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    var userIds = new List<string>();
                    userIds.Add(participant.UserId);
                    JCConfManager.Shared.Conference.Kick(userIds);
                }
            }
            else if (header.Equals(JCContextMenu.TitleScreenShare))
            {
                // A share request is refused while another member shares the screen or a doodle
                // share is active.
                if (!string.IsNullOrEmpty(JCConfManager.Shared.Conference.ConferenceInfo.ScreenUserId) || JCConfManager.Shared.DoodlePresenter.IsShareDoodle())
                {
                    JCMessageBox.ShowPassive(ParentWindow, "已有成员发起共享", "提示", "确定");
                }
                else
                {
                    JCConfManager.Shared.Conference.SendMessage(JCConfManager.RequestScreenShare, JCConfManager.RequestScreenShare, participant.UserId);
                }
            }
            else if (header.Equals(JCContextMenu.TitleFocus))
            {
                var userIds = new List<string>();
                userIds.Add(participant.UserId);
                JCConfManager.Shared.Conference.FocusParticipant(userIds);
            }
            else if (header.Equals(JCContextMenu.TitleCancelFocus))
            {
                // Passing null asks to clear focus. The resulting focus event then restores the
                // earlier layout through onFocus.
                JCConfManager.Shared.Conference.FocusParticipant(null);
            }
        }

        /// <summary>
        /// Double-click only acts on joined participants. In List it promotes the clicked tile to
        /// the large area, and clicking the current large tile does nothing. In Grid it enlarges
        /// the tile to Single if more than one tile exists. In Single it returns to Grid. Focus
        /// ignores double-clicks.
        /// </summary>
        void MeetingActorViewDoubleClick(object sender, MouseButtonEventArgs e)
        {
            MeetingActorView meetingActorView = sender as MeetingActorView;
            if (!meetingActorView.Actor.IsJoined)
            {
                return;
            }

            if (_layoutMode == LayoutMode.List)
            {
                if (_majorActorView != null && _majorActorView == meetingActorView)
                {
                    return;
                }
                SetListLayout(meetingActorView);
            }
            else if (_layoutMode == LayoutMode.Grid)
            {
                if (this.mActorViewCollection.Count > 1)
                {
                    _layoutMode = LayoutMode.Single;
                    _singleActorView = meetingActorView;
                    ReloadLayout();
                }
            }
            else if (_layoutMode == LayoutMode.Single)
            {
                _layoutMode = LayoutMode.Grid;
                _singleActorView = null;
                ReloadLayout();
            }
        }

        /// <summary>
        /// Rebuilds the visible layout for the current mode and then resizes. FocusGrid is hidden
        /// first because only List mode uses it.
        /// </summary>
        void ReloadLayout()
        {
            FocusGrid.Visibility = Visibility.Collapsed;
            if (_layoutMode == LayoutMode.Grid)
            {
                // Tiles may still be marked SetNotMain from List mode. This resets each one before
                // it is placed in the grid.
                mActorViewCollection.ToList().ForEach(c => {
                    c.SetMain();
                });
                // A WPF element can have only one parent. The large list tile must leave FocusGrid
                // before the grid code adds it to MainGrid.
                if (_majorActorView != null)
                {
                    FocusGrid.Children.Clear();
                }
                // With 1 to 3 tiles, hand-made arrangements are used. From 4 tiles on, an even
                // grid is computed. With 0 tiles, UpdateMainGrid clears the grid and adds nothing.
                if (this.mActorViewCollection.Count < 4)
                {
                    UpdateMainGrid();
                }
                else
                {
                    UpdateMainGridEx();
                }
            }
            else if (_layoutMode == LayoutMode.List)
            {
                FocusGrid.Visibility = Visibility.Visible;
                SetListLayout(_majorActorView);
            }
            else if (_layoutMode == LayoutMode.Single)
            {
                // With no tile chosen, the method returns before resizing and MainGrid is left as
                // it was.
                if (_singleActorView == null)
                {
                    return;
                }
                // The grid is rebuilt only when the chosen tile is not already its sole child, so
                // repeated reloads do not detach and re-add the video.
                if (MainGrid.Children.Count != 1 || !MainGrid.Children.Contains(_singleActorView))
                {
                    this.MainGrid.Children.Clear();
                    this.MainGrid.ColumnDefinitions.Clear();
                    this.MainGrid.RowDefinitions.Clear();
                    this.MainGrid.Children.Add(_singleActorView);
                }
                _singleActorView.VideoLevelIndex = 4;
                _singleActorView.SetToMainView();
            }
            else if (_foucsActorViews.Count > 0)
            {
                this.MainGrid.Children.Clear();
                this.MainGrid.ColumnDefinitions.Clear();
                this.MainGrid.RowDefinitions.Clear();
                var view = _foucsActorViews.First();
                view.VideoLevelIndex = 4;
                view.SetToMainView();
                this.MainGrid.Children.Add(view);
            }
            UpdateLayoutSize();
        }

        /// <summary>
        /// Sizes MainGrid and FocusGrid from the control's actual size. It only changes sizes,
        /// margins and alignment and does not rearrange tiles, so it can run on every resize.
        /// </summary>
        void UpdateLayoutSize()
        {
            if (_layoutMode == LayoutMode.List)
            {
                // The list column is 216 pixels wide and at least as tall as the control, with 124
                // pixels per small tile. For example, 8 small tiles give 992 pixels, taller than a
                // 700-pixel control, and the column is centred vertically.
                MainGrid.Width = MainGrid.Children.Count > 0 ? 216 : 0;
                MainGrid.Height = Math.Max(MainGrid.Children.Count * 124, this.ActualHeight);
                MainGrid.HorizontalAlignment = HorizontalAlignment.Right;
                MainGrid.VerticalAlignment = VerticalAlignment.Center;

                var fw = 1024;
                var fh = 576;
                // Fits a 1024:576 area into the space left of the column. At 1240x700 with a 216
                // column, v2 is 1024/700 and is smaller than v1, so the area is 1024x576. The
                // margins are then 0 left, 62 top, 216 right and 62 bottom.
                var v1 = 1.0 * fw / fh;
                var v2 = 1.0 * (this.ActualWidth - MainGrid.Width) / this.ActualHeight;
                double w = 0;
                double h = 0;
                if (v1 > v2)
                {
                    w = this.ActualWidth - MainGrid.Width;
                    h = (this.ActualWidth - MainGrid.Width) / v1;
                }
                else
                {
                    w = this.ActualHeight * v1;
                    h = this.ActualHeight;
                }
                FocusGrid.Margin = new Thickness((this.ActualWidth - MainGrid.Width - w) / 2, (this.ActualHeight - h) / 2, (this.ActualWidth - MainGrid.Width - w) / 2 + MainGrid.Width, (this.ActualHeight - h) / 2);
            }
            else
            {
                double w = 16;
                double h = 9;
                double v1 = w / h;
                double v2 = this.ActualWidth / this.ActualHeight;

                int cellCount = MainGrid.Children.Count;
                // Two tiles side by side need the full width at 16:9 per tile. At 1200x400 the
                // height is 600/(16/9), which is 337.5, so it fits. At a height of 300 the grid
                // becomes 300 high and 300*16/9*2, about 1066.7, wide.
                if (cellCount == 2)
                {
                    double height = (this.ActualWidth / 2) / v1;
                    if (height > this.ActualHeight)
                    {
                        MainGrid.Width = this.ActualHeight * v1 * 2;
                        MainGrid.Height = this.ActualHeight;
                    }
                    else
                    {
                        MainGrid.Width = this.ActualWidth;
                        MainGrid.Height = height;
                    }

                    MainGrid.HorizontalAlignment = HorizontalAlignment.Center;
                    MainGrid.VerticalAlignment = VerticalAlignment.Center;
                    return;
                }

                // Above four tiles, the target ratio follows the grid shape. For 5 tiles, col is
                // ceil(sqrt 5)=3 and row is ceil(5/3)=2, so v1=16*3/(9*2), about 2.67. With 3 or 4
                // tiles the whole grid stays at 16:9.
                if (cellCount > 4)
                {
                    double colFull = Math.Ceiling(Math.Sqrt(cellCount));
                    int col = (int)colFull;
                    int row = (int)Math.Ceiling(cellCount / colFull);
                    v1 = w * col / (h * row);
                }

                // A control wider than the target ratio is limited by height. Otherwise the grid
                // is limited by width. It is then centred in both directions.
                if (v1 > v2)
                {
                    MainGrid.Width = this.ActualWidth;
                    MainGrid.Height = this.ActualWidth / v1;
                }
                else
                {
                    MainGrid.Width = this.ActualHeight * v1;
                    MainGrid.Height = this.ActualHeight;
                }
                MainGrid.HorizontalAlignment = HorizontalAlignment.Center;
                MainGrid.VerticalAlignment = VerticalAlignment.Center;
            }

        }

        /// <summary>
        /// Hand arrangements for 1 to 3 tiles. One tile fills the grid. Two take equal columns.
        /// Three use four equal columns and two rows: the first tile spans the middle two columns
        /// on top, and the others span columns 0 to 1 and 2 to 3 below.
        /// </summary>
        void UpdateMainGrid()
        {
            if (this.mActorViewCollection.Count > 3)
            {
                return;
            }
            this.MainGrid.Children.Clear();
            this.MainGrid.ColumnDefinitions.Clear();
            this.MainGrid.RowDefinitions.Clear();

            // One video level for all tiles, from MaxResolutionToResolution.EqualMode given the
            // tile count and the current conference window's MaxResolution.
            int videoLevelIndex = MaxResolutionToResolution.EqualMode(this.mActorViewCollection.Count, ConferenceWindow.CurrentWindow().MaxResolution);
            switch (this.mActorViewCollection.Count)
            {
                case 1:
                    {
                        MeetingActorView view = this.mActorViewCollection.First();
                        view.VideoLevelIndex = videoLevelIndex;
                        view.SetToMainView();
                        this.MainGrid.Children.Add(this.mActorViewCollection.First());
                    }
                    break;
                case 2:
                    {
                        var cr1 = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) };
                        this.MainGrid.ColumnDefinitions.Add(cr1);
                        var cr2 = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) };
                        this.MainGrid.ColumnDefinitions.Add(cr2);

                        MeetingActorView view = this.mActorViewCollection.ElementAt(0);
                        view.VideoLevelIndex = videoLevelIndex;
                        view.SetToNormalView();
                        view.SetValue(Grid.ColumnProperty, 0);
                        view.SetValue(Grid.ColumnSpanProperty, 1);
                        this.MainGrid.Children.Add(view);

                        MeetingActorView view2 = this.mActorViewCollection.ElementAt(1);
                        view2.VideoLevelIndex = videoLevelIndex;
                        view2.SetToNormalView();
                        view2.SetValue(Grid.ColumnProperty, 1);
                        view2.SetValue(Grid.ColumnSpanProperty, 1);
                        this.MainGrid.Children.Add(view2);
                    }
                    break;
                case 3:
                    {
                        var cr1 = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) };
                        this.MainGrid.ColumnDefinitions.Add(cr1);
                        var cr2 = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) };
                        this.MainGrid.ColumnDefinitions.Add(cr2);
                        var cr3 = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) };
                        this.MainGrid.ColumnDefinitions.Add(cr3);
                        var cr4 = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) };
                        this.MainGrid.ColumnDefinitions.Add(cr4);

                        var rd1 = new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) };
                        this.MainGrid.RowDefinitions.Add(rd1);
                        var rd2 = new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) };
                        this.MainGrid.RowDefinitions.Add(rd2);

                        MeetingActorView view = this.mActorViewCollection.ElementAt(0);
                        view.VideoLevelIndex = videoLevelIndex;
                        view.SetValue(Grid.RowProperty, 0);
                        view.SetValue(Grid.ColumnProperty, 1);
                        view.SetValue(Grid.ColumnSpanProperty, 2);
                        view.SetToNormalView();
                        this.MainGrid.Children.Add(view);

                        MeetingActorView view2 = this.mActorViewCollection.ElementAt(1);
                        view2.VideoLevelIndex = videoLevelIndex;
                        view2.SetValue(Grid.RowProperty, 1);
                        view2.SetValue(Grid.ColumnProperty, 0);
                        view2.SetValue(Grid.ColumnSpanProperty, 2);
                        view2.SetToNormalView();
                        this.MainGrid.Children.Add(view2);

                        MeetingActorView view3 = this.mActorViewCollection.ElementAt(2);
                        view3.VideoLevelIndex = videoLevelIndex;
                        view3.SetValue(Grid.RowProperty, 1);
                        view3.SetValue(Grid.ColumnProperty, 2);
                        view3.SetValue(Grid.ColumnSpanProperty, 2);
                        view3.SetToNormalView();
                        this.MainGrid.Children.Add(view3);
                    }
                    break;
            }
        }

        /// <summary>
        /// Even grid for 4 to MaxCount tiles. Column count is the rounded-up square root, and rows
        /// are whatever the count needs. For 7 tiles that gives 3 columns and 3 rows. Tile i goes
        /// to row i/col and column i%col, so tile 4 lands at row 1, column 1. Above MaxCount the
        /// grid is left unchanged.
        /// </summary>
        void UpdateMainGridEx()
        {
            int count = mActorViewCollection.Count;
            if (count > MaxCount)
            {
                return;
            }

            double colFull = Math.Ceiling(Math.Sqrt(count));
            int col = (int)colFull;
            int row = (int)Math.Ceiling(count / colFull);
            MainGrid.Children.Clear();
            MainGrid.ColumnDefinitions.Clear();
            MainGrid.RowDefinitions.Clear();
            for (int i = 0; i < col; i++)
            {
                var cr = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) };
                MainGrid.ColumnDefinitions.Add(cr);
            }

            for (int i = 0; i < row; i++)
            {
                var rd = new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) };
                MainGrid.RowDefinitions.Add(rd);
            }
            int videoLevelIndex = MaxResolutionToResolution.EqualMode(mActorViewCollection.Count, ConferenceWindow.CurrentWindow().MaxResolution);
            for (int i = 0; i < mActorViewCollection.Count; i++)
            {
                mActorViewCollection[i].VideoLevelIndex = videoLevelIndex;
                mActorViewCollection[i].SetValue(Grid.RowProperty, i / col);
                mActorViewCollection[i].SetValue(Grid.ColumnProperty, i % col);
                mActorViewCollection[i].SetValue(Grid.ColumnSpanProperty, 1);
                mActorViewCollection[i].SetToNormalView();
                MainGrid.Children.Add(mActorViewCollection[i]);
            }
        }

        /// <summary>
        /// Places the large tile in FocusGrid and stacks every other tile in MainGrid, one
        /// 124-pixel row each, to match the 124 per tile used in UpdateLayoutSize. It does nothing
        /// outside List mode or when no joined tile exists. It ends by resizing.
        /// </summary>
        void SetListLayout(MeetingActorView majorActorView)
        {
            if (_layoutMode != LayoutMode.List)
            {
                return;
            }
            if (majorActorView == null)
            {
                foreach (var view in mActorViewCollection)
                {
                    if (view.Actor.IsJoined)
                    {
                        majorActorView = view;
                        break;
                    }
                }
            }
            if (majorActorView == null || !majorActorView.Actor.IsJoined)
            {
                return;
            }

            _majorActorView = majorActorView;
            _majorActorView.SetToMainView();
            _majorActorView.VideoLevelIndex = 4;
            // The tile is detached from MainGrid before FocusGrid takes it, since a WPF element
            // can have only one parent.
            if (MainGrid.Children.Contains(_majorActorView))
            {
                MainGrid.Children.Remove(_majorActorView);
            }
            if (!FocusGrid.Children.Contains(_majorActorView))
            {
                FocusGrid.Children.Clear();
                FocusGrid.Children.Add(_majorActorView);
            }

            MainGrid.Children.Clear();
            MainGrid.ColumnDefinitions.Clear();
            MainGrid.RowDefinitions.Clear();
            int row = 0;
            foreach (var view in mActorViewCollection)
            {
                if (view != _majorActorView)
                {
                    var rd = new RowDefinition() { Height = new GridLength(124, GridUnitType.Pixel) };
                    MainGrid.RowDefinitions.Add(rd);
                    view.VideoLevelIndex = 1;
                    view.SetValue(Grid.RowProperty, row);
                    view.SetValue(Grid.ColumnProperty, 0);
                    view.SetValue(Grid.ColumnSpanProperty, 1);
                    view.SetToNormalView();
                    view.SetNotMain();
                    MainGrid.Children.Add(view);
                    row++;
                }
            }
            UpdateLayoutSize();
        }
        /// <summary>
        /// Replaces the focus list with the tiles of the given ids and marks each one focused. Ids
        /// without a tile are skipped.
        /// </summary>
        void setFocusLayout(List<string> userIds)
        {
            _foucsActorViews.Clear();
            if (userIds != null)
            {
                foreach (var userId in userIds)
                {
                    var v = DequeueReusableViewInActorViewCollection(userId);
                    if (v != null)
                    {
                        v.SetFocus(true);
                        _foucsActorViews.Add(v);
                    }
                }
            }
            if (_foucsActorViews.Count > 0)
            {
                // The earlier mode is saved only on entering Focus, so repeated focus events never
                // save Focus as the mode to return to.
                if (_layoutMode != LayoutMode.Focus)
                {
                    _preLayoutMode = _layoutMode;
                    _layoutMode = LayoutMode.Focus;
                }
                // The large list tile is released from FocusGrid so Focus mode can place a tile in
                // MainGrid.
                if (_majorActorView != null)
                {
                    FocusGrid.Children.Clear();
                }
            }
            else
            {
                // An empty or null list ends Focus and returns to the saved mode.
                if (_layoutMode == LayoutMode.Focus)
                {
                    _layoutMode = _preLayoutMode;
                }
            }
            ReloadLayout();
        }

        /// <summary>
        /// Each handler is subscribed only if its field is null, so calling LoadParticipant again
        /// adds no duplicate subscriptions.
        /// </summary>
        void AddDelegate()
        {
            if (this._participantJoin == null)
            {
                _participantJoin = new JCConfManager.OnParticipantJoinEvent(onParticipantJoin);
                JCConfManager.Shared.ParticipantJoinEvent += _participantJoin;
            }

            if (this._participantLeft == null)
            {
                _participantLeft = new JCConfManager.OnParticipantLeftEvent(onParticipantLeft);
                JCConfManager.Shared.ParticipantLeftEvent += _participantLeft;
            }

            if (_participantUpdate == null)
            {
                _participantUpdate = new JCConfManager.OnParticipantUpdateEvent(onParticipantUpdate);
                JCConfManager.Shared.ParticipantUpdateEvent += _participantUpdate;
            }

            if (_candidatesChanged == null)
            {
                _candidatesChanged = new JCConfManager.OnCandidatesChangedEvent(onConferenceCandidatesChanged);
                JCConfManager.Shared.CandidatesChangedEvent += _candidatesChanged;
            }
            if (_focusEvent == null)
            {
                _focusEvent = new JCConfManager.OnFocusEvent(onFocus);
                JCConfManager.Shared.FocusEvent += _focusEvent;
            }
        }

        /// <summary>
        /// Detaches exactly the handler instances AddDelegate stored, then nulls the fields so
        /// AddDelegate can subscribe again later.
        /// </summary>
        void RemoveDelegate()
        {
            if (_participantJoin != null)
            {
                JCConfManager.Shared.ParticipantJoinEvent -= _participantJoin;
                _participantJoin = null;
            }
            if (_participantLeft != null)
            {
                JCConfManager.Shared.ParticipantLeftEvent -= _participantLeft;
                _participantLeft = null;
            }
            if (_participantUpdate != null)
            {
                JCConfManager.Shared.ParticipantUpdateEvent -= _participantUpdate;
                _participantUpdate = null;
            }
            if (_candidatesChanged != null)
            {
                JCConfManager.Shared.CandidatesChangedEvent -= _candidatesChanged;
                _candidatesChanged = null;
            }
            if (_focusEvent != null)
            {
                JCConfManager.Shared.FocusEvent -= _focusEvent;
                _focusEvent = null;
            }
        }

        /// <summary>
        /// A joiner whose type is not normal has any tile removed. A normal joiner gets a new tile
        /// or a refresh of the one it has.
        /// </summary>
        void onParticipantJoin(JCConferenceParticipant participant)
        {
            if (participant.Type != JCConferenceParticipantType.JC_CONFERENCE_PARTICIPANT_TYPE_NORMAL)
            {
                RemoveMeetingActorView(participant.UserId);
                return;
            }
            AddMeetingActorView(participant);
        }

        /// <summary>
        /// After a normal participant's tile is removed, the freed slot may be filled by a
        /// participant who has not joined.
        /// </summary>
        public void onParticipantLeft(JCConferenceParticipant participant)
        {
            if (participant.Type != JCConferenceParticipantType.JC_CONFERENCE_PARTICIPANT_TYPE_NORMAL)
            {
                return;
            }
            RemoveMeetingActorView(participant.UserId);
            UpdateCandidatesIfNeeded();
        }

        /// <summary>
        /// Refreshes the participant's tile if one exists. The type then decides membership: a
        /// normal participant without a tile gets one, and an invitee with a tile loses it.
        /// </summary>
        void onParticipantUpdate(JCConferenceParticipant participant, JCConferenceParticipantChangedParam changedParam)
        {
            MeetingActorModel model = DequeueMeetingActorInParticipantDataSource(participant.UserId);
            if (model != null)
            {
                DequeueReusableViewInActorViewCollection(participant.UserId).UpdateUI();
                if (_majorActorView != null && _majorActorView.Actor.UserID == participant.UserId)
                {
                    _majorActorView.UpdateUI();
                }
            }

            if (participant.Type == JCConferenceParticipantType.JC_CONFERENCE_PARTICIPANT_TYPE_NORMAL)
            {
                if (model == null)
                {
                    AddMeetingActorView(participant);
                }
            }
            else if (participant.Type == JCConferenceParticipantType.JC_CONFERENCE_PARTICIPANT_TYPE_INVITEE && model != null)
            {
                RemoveMeetingActorView(participant.UserId);
            }
        }

        /// <summary>
        /// Removals run before additions, so freed slots count against MaxCount before new tiles
        /// are made. An id that is added and already has a tile only gets the current participant
        /// object rebound to its model.
        /// </summary>
        void onConferenceCandidatesChanged(List<string> add, List<string> remove)
        {
            foreach (var id in remove)
            {
                var view = DequeueReusableViewInActorViewCollection(id);
                if (view != null)
                {
                    mParticipantDataSource.Remove(view.Actor);
                    view.Dispose();
                    mActorViewCollection.Remove(view);
                }
            }
            foreach (var id in add)
            {
                var view = DequeueReusableViewInActorViewCollection(id);
                var participant = JCConfManager.Shared.GetParticipant(id);
                if (view == null)
                {
                    CreateActor(participant);
                }
                else
                {
                    view.Actor.Participant = participant;
                }
            }

            // The rebuild shows the changed set, and then any remaining free slots are filled with
            // participants who have not joined.
            ReloadLayout();
            UpdateCandidatesIfNeeded();
        }

        /// <summary>
        /// The focus flag is cleared on cancelled tiles before setFocusLayout replaces the focus
        /// list with the new ids.
        /// </summary>
        void onFocus(List<string> focus, List<string> cancel)
        {
            if (cancel != null)
            {
                foreach (var userId in cancel)
                {
                    var v = DequeueReusableViewInActorViewCollection(userId);
                    if (v != null)
                    {
                        v.SetFocus(false);
                    }
                }
            }
            setFocusLayout(focus);
        }

        /// <summary>
        /// A resize only recomputes grid sizes and margins. Tile placement is kept.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateLayoutSize();
        }
    }
}
