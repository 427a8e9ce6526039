/*
 * Arranges the video tiles of a joined meeting in one of two layouts: a paged grid (Gallery) or
 * one large main view above a horizontal strip of small tiles (Speaker). Load builds one
 * MemberVideoView per member into _memberViewList, and the participant and command events keep
 * that list and the on-screen layout in step. Each rebuild runs through ReloadLayout, which places
 * the views, sizes the containers and then calls SubscribeMemberVideo. SubscribeMemberVideo asks
 * the conference engine for a picture size per member and starts or stops rendering based on where
 * each view currently sits. In full screen Speaker mode the strip is replaced by a separate
 * ParticipantsFloatWindow.
 */
using JCSDK;
using static JCSDK.JCConference;
using SelmeVex.Src.CustomControls;
using SelmeVex.Src.Settings;
using SelmeVex.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SelmeVex.Src.Meeting.UI
{
    /// <summary>
    /// MeetingVideoLayoutView.xaml 的交互逻辑
    /// </summary>
    public partial class MeetingVideoLayoutView : UserControl
    {
        /// <summary>
        /// Which of the two layouts is active; ReloadLayout, SubscribeMemberVideo and the size
        /// calculations all branch on this value.
        /// </summary>
        private enum LayoutMode
        {
            /// <summary>
            /// 画廊模式
            /// </summary>
            Gallery,

            /// <summary>
            /// 演讲者模式
            /// </summary>
            Speaker
        }

        /// <summary>
        /// The meeting passed to Load; Clear sets it back to null, and the public event handlers do
        /// nothing while it is null.
        /// </summary>
        private JMMeeting _meeting;

        /// <summary>
        /// Owns every member tile in join order; DequeueMemberVideoView finds tiles here by user
        /// id, and gallery paging slices this list in blocks of GalleryMaxCount.
        /// </summary>
        private ObservableCollection<MemberVideoView> _memberViewList = new ObservableCollection<MemberVideoView>();

        private LayoutMode _layoutMode = LayoutMode.Gallery;

        /// <summary>
        /// Most tiles shown on one gallery page; also caps the grid size used for the row and
        /// column calculation.
        /// </summary>
        const int GalleryMaxCount = 20;

        /// <summary>
        /// Current gallery page, zero based; setting a different value syncs the page dots and
        /// rebuilds the layout right away, while setting the same value does nothing.
        /// </summary>
        private int GalleryPageIndex
        {
            get {
                return _galleryPageIndex;
            }
            set
            {
                if (_galleryPageIndex != value)
                {
                    _galleryPageIndex = value;
                    PageControl.SelectedIndex = _galleryPageIndex;
                    ReloadLayout();
                }
            }
        }

        private int _galleryPageIndex = 0;

        private bool _isFullScreen = false;

        /// <summary>
        /// The setter only acts in Speaker mode: entering full screen moves the strip tiles into
        /// the float window, and leaving it closes the window and reloads so SpeakerLayout rebuilds
        /// the strip.
        /// </summary>
        public bool IsFullScreen {
            get {
                return _isFullScreen;
            }
            set {
                _isFullScreen = value;
                if (_layoutMode == LayoutMode.Speaker)
                {
                    if (value)
                    {
                        ShowParticipantsFloatWindow();
                    }
                    else
                    {
                        CloseParticipantsFloatWindow();
                        ReloadLayout();
                    }
                }
            }
        }

        /// <summary>
        /// Main-stage view used while another member shares the screen; created once in
        /// SpeakerLayout and released when sharing stops or on Clear.
        /// </summary>
        private ScreenShareView _shareView;
        /// <summary>
        /// User id of the member on the main stage in Speaker mode; null or empty means no member
        /// is there, which is also the state during screen sharing.
        /// </summary>
        private string _speakerModeMainUserId;
        private ParticipantsFloatWindow _participantsFloatWindow;

        /// <summary>
        /// Hides the strip and empties it so tiles are not shown twice. An existing window is only
        /// made visible again; otherwise a new one is placed on the screen holding this control's
        /// window. It is told which user is on the main stage so that member is left out, and it is
        /// loaded with the meeting.
        /// </summary>
        private void ShowParticipantsFloatWindow()
        {
            SpeakerScrollViewerContainer.Visibility = Visibility.Collapsed;
            SpeakerList.Children.Clear();
            if (_participantsFloatWindow != null)
            {
                _participantsFloatWindow.Visibility = Visibility.Visible;
            }
            else
            {
                _participantsFloatWindow = new ParticipantsFloatWindow();
                int screenIndex = WindowsApi.GetScreenIndex(new System.Windows.Interop.WindowInteropHelper(Window.GetWindow(this)).Handle);
                _participantsFloatWindow.SetLocation(screenIndex);
                
                _participantsFloatWindow.NotShowViewUserId = _speakerModeMainUserId;
                _participantsFloatWindow.Show();
                _participantsFloatWindow.Load(_meeting);
                _participantsFloatWindow.MemberVideoViewBtnZoomClick += ParticipantsFloatWindow_MemberVideoView_BtnZoomClick;
            }
        }

        /// <summary>
        /// Swaps the main-stage member for the one whose zoom was clicked in the float window. It
        /// is ignored while a screen share holds the main stage. The float window's exclusion moves
        /// to the new main member, and video subscriptions are refreshed afterwards.
        /// </summary>
        private void ParticipantsFloatWindow_MemberVideoView_BtnZoomClick(MemberVideoView view)
        {
            if(_meeting.IsSceenSharing)
            {
                return;
            }
            _participantsFloatWindow.NotShowViewUserId = view.MemberModel.UserId;
            MemberVideoView oldView = DequeueMemberVideoView(_speakerModeMainUserId);
            oldView.ZoomBtnSelected = false;
            oldView.MinmizeImg();
            SpeakerMain.Children.Remove(oldView);
            MemberVideoView newView = DequeueMemberVideoView(view.MemberModel.UserId);
            newView.MaximizeImg();
            newView.ZoomBtnSelected = true;
            newView.Width = double.NaN;
            newView.Height = double.NaN;
            // The local user renders from the default camera rather than a remote stream id.
            if (newView.MemberModel.UserId.Equals(_meeting.ConfInfo.SelfParticipant.UserId))
            {
                newView.StartVideoRender(JCManager.Shared().DefaultCameraId);
            }
            else
            {
                newView.StartVideoRender(newView.MemberModel.UserId);
            }
            SpeakerMain.Children.Add(newView);
            _speakerModeMainUserId = newView.MemberModel.UserId;
            SubscribeMemberVideo();
        }

        /// <summary>
        /// Does nothing when no window is open. Otherwise it restores the strip area, detaches the
        /// zoom handler, clears and closes the window and drops the reference, so the next show
        /// creates a new window.
        /// </summary>
        private void CloseParticipantsFloatWindow()
        {
            if (_participantsFloatWindow == null)
            {
                return;
            }
            SpeakerScrollViewerContainer.Visibility = Visibility.Visible;
            _participantsFloatWindow.MemberVideoViewBtnZoomClick -= ParticipantsFloatWindow_MemberVideoView_BtnZoomClick;
            _participantsFloatWindow.Clear();
            _participantsFloatWindow.Close();
            _participantsFloatWindow = null;
        }

        public MeetingVideoLayoutView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resizes the containers for the new size; in Speaker mode the strip width and how many
        /// tiles fit change too, so the visible range is subscribed again.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateLayoutSize();
            if (_layoutMode == LayoutMode.Speaker)
            {
                //大小更改时订阅
                SubscribeMemberVideo();
            }
        }

        /// <summary>
        /// Counter used only to build unique ids and names for tiles added by the test button.
        /// </summary>
        int _index = 0;
        /// <summary>
        /// Fixed width of one strip tile in Speaker mode; strip capacity and the visible tile range
        /// are both computed by dividing by it.
        /// </summary>
        const double SpeakerListItemWidth = 192;

        /// <summary>
        /// Adds a tile for a made-up member with no meeting data behind it, using the same reload
        /// and page-dot steps as ParticipantJoinEvent.
        /// </summary>
        private void TestBtnAdd_Click(object sender, RoutedEventArgs e)
        {
            MemberViewModel item = new MemberViewModel();
            _index++;
            item.UserId = "UserId_" + _index;
            item.DisplayName = "Test_" + _index;
            AddMemberVideoView(item);
            if (NeedReloadLayoutWhenAdd())
            {
                ReloadLayout();
            }
            UpdatePageControl();
        }

        /// <summary>
        /// Removes the first tile in the list but keeps at least one tile.
        /// </summary>
        private void TestBtnRemove_Click(object sender, RoutedEventArgs e)
        {
            if (_memberViewList.Count > 1)
            {
                string id = _memberViewList[0].MemberModel.UserId;
                RemoveMemberVideoView(id);
                UpdatePageControl();
            }
        }


        #region public


        /// <summary>
        /// Releases the current meeting: stops every tile's rendering, stops and drops the screen
        /// share view, closes the float window and detaches the resolution handler that Load
        /// attached. Tiles stay in _memberViewList until the next Load clears it.
        /// </summary>
        public void Clear()
        {
            _meeting = null;
            SpeakerList.Children.Clear();
            foreach (var item in _memberViewList)
            {
                item.StopVideoRender();
            }
            if (_shareView != null)
            {
                _shareView.StopVideoRender();
                _shareView = null;
            }
            if (_participantsFloatWindow != null)
            {
                CloseParticipantsFloatWindow();
            }
            // Pairs with the subscription in Load; calling Load twice without Clear in between
            // would attach SubscribeMemberVideo twice.
            JMSetting.Shard().MaxResolutionChanged -= SubscribeMemberVideo;
        }

        /// <summary>
        /// Only acts on a meeting in the Joined state. It rebuilds the tile list from the meeting's
        /// member data and picks the starting layout: Speaker when someone else is sharing the
        /// screen, Gallery otherwise (this includes sharing by the local user).
        /// </summary>
        public void Load(JMMeeting meeting)
        {
            if (meeting == null || meeting.State != JMMeetingState.Joined)
            {
                return;
            }
            _meeting = meeting;
            _memberViewList.Clear();
            foreach (var item in meeting.MemberDataSource)
            {
                AddMemberVideoView(item);
            }
            if (_meeting.IsSceenSharing && !_meeting.ShareScreenByMyself)
            {
                ReloadLayoutWhenScreenShareStarted();
            }
            else
            {
                _layoutMode = LayoutMode.Gallery;
                ReloadLayout();
                UpdatePageControl();
            }
            JMSetting.Shard().MaxResolutionChanged += SubscribeMemberVideo;
        }

        /// <summary>
        /// 添加成员
        /// </summary>
        /// <param name="model"></param>
        private bool AddMemberVideoView(MemberViewModel model)
        {
            if (model == null)
            {
                return false;
            }
            MemberVideoView memberVideoView = DequeueMemberVideoView(model.UserId);
            if (memberVideoView != null)
            {
                return false;
            }
            memberVideoView = new MemberVideoView();
            _memberViewList.Add(memberVideoView);
            memberVideoView.ShowMoreButtonEvent += ShowMoreButtonEvent;
            memberVideoView.BtnMoreClick += MemberVideoView_BtnMoreClick;
            memberVideoView.BtnZoomClick += MemberVideoView_BtnZoomClick;
            memberVideoView.MemberModel = model;
            return true;
        }

        /// <summary>
        /// Decides per tile whether the "more" button appears: only when the local user is chairman
        /// and the tile belongs to someone else.
        /// </summary>
        private bool ShowMoreButtonEvent(MemberVideoView view)
        {
            if(_meeting == null)
            {
                return false;
            }
            return _meeting.IsChairman && !view.MemberModel.IsMyself;
        }

        /// <summary>
        /// Looks the member up again in the meeting's data source so the menu is built from the
        /// current model, and returns if the member is gone. The button stays shown while the menu
        /// is open and is hidden again when the menu closes.
        /// </summary>
        private void MemberVideoView_BtnMoreClick(MemberVideoView view)
        {
            MemberViewModel model = _meeting.DequeueMemberModelFromDataSource(view.MemberModel.UserId);
            if(model == null)
            {
                return;
            }
            view.HideBtn = false;
            ContextMenu contextMenu = _meeting.CreateMemberCtrlContextMenu(model);
            if (contextMenu != null)
            {
                contextMenu.Closed += (object s, RoutedEventArgs e) => { view.HideBtn = true; };
                contextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
                contextMenu.IsOpen = true;
            }
        }

        /// <summary>
        /// Three cases. Clicking the zoom button of the current main tile goes back to Gallery. In
        /// Gallery, the clicked tile becomes the main tile and Speaker mode starts. In Speaker
        /// mode, the clicked strip tile swaps places with the main tile; this case returns early
        /// when there is no main member or the float window is open.
        /// </summary>
        private void MemberVideoView_BtnZoomClick(MemberVideoView view)
        {
            if (view.ZoomBtnSelected)
            {
                view.MinmizeImg();
                _layoutMode = LayoutMode.Gallery;
                _speakerModeMainUserId = null;
                CloseParticipantsFloatWindow();
                ReloadLayout();
            }
            else
            {
                if (_layoutMode != LayoutMode.Speaker)
                {
                    _layoutMode = LayoutMode.Speaker;
                    view.MaximizeImg();
                    _speakerModeMainUserId = view.MemberModel.UserId;
                    // Entering Speaker mode while already full screen opens the float window
                    // before the layout is rebuilt.
                    if(IsFullScreen && _participantsFloatWindow == null)
                    {
                        ShowParticipantsFloatWindow();
                    }
                    ReloadLayout();
                }
                else
                {
                    if (string.IsNullOrEmpty(_speakerModeMainUserId))
                    {
                        return;
                    }
                    if(_participantsFloatWindow != null)
                    {
                        return;
                    }
                    MemberVideoView oldSpeaker = DequeueMemberVideoView(_speakerModeMainUserId);
                    SpeakerMain.Children.Remove(oldSpeaker);
                    // The strip index is taken before removal so the old main tile lands in the
                    // same strip slot that the clicked tile left.
                    int oldSpeakerIndex = SpeakerList.Children.IndexOf(view);
                    SpeakerList.Children.Remove(view);
                    view.ZoomBtnSelected = true;
                    view.MaximizeImg();
                    view.Width = Double.NaN;
                    SpeakerMain.Children.Add(view);
                    oldSpeaker.MinmizeImg();
                    oldSpeaker.ZoomBtnSelected = false;
                    oldSpeaker.Width = SpeakerListItemWidth;
                    SpeakerList.Children.Insert(oldSpeakerIndex, oldSpeaker);
                    _speakerModeMainUserId = view.MemberModel.UserId;
                    SubscribeMemberVideo();
                }
            }
        }

        /// <summary>
        /// Stops rendering, detaches handlers and drops the tile, then repairs whichever layout is
        /// showing. An unknown user id does nothing.
        /// </summary>
        public void RemoveMemberVideoView(string userId)
        {
            MemberVideoView view = DequeueMemberVideoView(userId);
            if (view != null)
            {
                view.StopVideoRender();
                view.ShowMoreButtonEvent -= ShowMoreButtonEvent;
                view.BtnMoreClick -= MemberVideoView_BtnMoreClick;
                _memberViewList.Remove(view);
                if (_layoutMode == LayoutMode.Gallery)
                {
                    // Here maxPageIndex is the page count, not the last index. Example: 20 tiles
                    // left gives ceil(20/20) = 1 page, so viewing page 1 moves back to page 0
                    // through the setter, which reloads.
                    int maxPageIndex = (int)Math.Ceiling((double)_memberViewList.Count/ GalleryMaxCount);
                    if(GalleryPageIndex >= maxPageIndex)
                    {
                        GalleryPageIndex = maxPageIndex-1;
                    }else if (view.Parent != null || GalleryPageIndex > 0)
                    {
                        ReloadLayout();
                    }
                }
                else if (_layoutMode == LayoutMode.Speaker)
                {
                    // When the main member leaves, the id is cleared so the reload in
                    // SpeakerLayout promotes the first remaining member to the main stage.
                    if (_speakerModeMainUserId != null && userId == _speakerModeMainUserId)
                    {
                        //如果主讲人离开会议
                        _speakerModeMainUserId = null;
                        if (SpeakerMain.Children.Contains(view))
                        {
                            SpeakerMain.Children.Remove(view);
                            ReloadLayout();
                        }
                    }
                    else
                    {
                        if (SpeakerList.Children.Contains(view))
                        {
                            SpeakerList.Children.Remove(view);
                            ReloadLayout();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the join to the float window first, then adds a tile from the meeting's model.
        /// The layout is rebuilt only when the new tile would be visible, while the page dots are
        /// always recounted.
        /// </summary>
        public void ParticipantJoinEvent(JCConferenceParticipant p)
        {
            if (_meeting == null)
            {
                return;
            }
            if(_participantsFloatWindow != null)
            {
                _participantsFloatWindow.ParticipantJoinEvent(p);
            }
            MemberViewModel model = _meeting.DequeueMemberModelFromDataSource(p.UserId);
            if (AddMemberVideoView(model))
            {
                if (NeedReloadLayoutWhenAdd())
                {
                    ReloadLayout();
                }
            }
            UpdatePageControl();
        }

        /// <summary>
        /// Removes the tile first because that may clear the main member id; the float window then
        /// receives the possibly new id so it stops excluding a member who left.
        /// </summary>
        public void ParticipantLeaveEvent(JCConferenceParticipant p)
        {
            if (_meeting == null)
            {
                return;
            }
            RemoveMemberVideoView(p.UserId);
            if (_participantsFloatWindow != null)
            {
                _participantsFloatWindow.ParticipantLeaveEvent(p);
                _participantsFloatWindow.NotShowViewUserId = _speakerModeMainUserId;
            }
            UpdatePageControl();
        }

        /// <summary>
        /// Restarts rendering only for tiles that currently have a parent, meaning they are placed
        /// in a layout, and whose participant has video on; tiles that are not placed are left
        /// alone.
        /// </summary>
        public void ParticipantUpdateEvent(JCConferenceParticipant p, JCConferenceParticipantChangedParam changedParam)
        {
            if (_meeting == null)
            {
                return;
            }
            if (_participantsFloatWindow != null)
            {
                _participantsFloatWindow.ParticipantUpdateEvent(p, changedParam);
            }
            MemberVideoView view = DequeueMemberVideoView(p.UserId);
            if (view != null && view.Parent != null)
            {
                if (p.IsVideo)
                {
                    if (view.MemberModel.IsMyself)
                    {
                        view.StartVideoRender(JCManager.Shared().DefaultCameraId);
                    }
                    else
                    {
                        view.StartVideoRender(p.RenderId);
                    }
                }
            }
        }

        public void ParticipantVolumeChangedEvent(List<JCConferenceParticipant> memberList)
        {
            if (_meeting == null)
            {
                return;
            }
        }

        /// <summary>
        /// Only switches to Speaker mode for shares started by someone else; a stop command always
        /// tears down the share view and reloads.
        /// </summary>
        public void CommandReceivedEvent(JCConferenceCommandInfo commandInfo)
        {
            if(_meeting == null)
            {
                return;
            }
            if (commandInfo.Type == JCConferenceCommandInfoType.ScreenShareStarted)
            {
                if (_meeting.ShareScreenByMyself == false)
                {
                    ReloadLayoutWhenScreenShareStarted();
                }
            }
            else if(commandInfo.Type == JCConferenceCommandInfoType.ScreenShareStopped)
            {
                ReloadLayoutWhenScreenShareStop();
            }
        }
        #endregion

        #region private

        /// <summary>
        /// Linear lookup by user id; returns the first match, or null for a null or empty id or
        /// when no tile exists.
        /// </summary>
        private MemberVideoView DequeueMemberVideoView(string userId)
        {
            if (string.IsNullOrEmpty(userId))
            {
                return null;
            }
            return _memberViewList.FirstOrDefault(view => view.MemberModel.UserId == userId);
        }

        /// <summary>
        /// Answers whether a tile just appended to the end of the list would be visible, so a
        /// rebuild is worth doing. In Gallery this means the current page is the last page.
        /// Example: 21 tiles gives (21-1)/20 = 1, so only page 1 reloads.
        /// </summary>
        private bool NeedReloadLayoutWhenAdd()
        {
            if (_layoutMode == LayoutMode.Gallery)
            {
                int maxPageIndex = (_memberViewList.Count-1) / GalleryMaxCount;
                return (GalleryPageIndex == maxPageIndex);
            }
            else if (_layoutMode == LayoutMode.Speaker)
            {
                // Also resets the strip viewport width. Example: ActualWidth 1000 gives
                // floor(1000/192) = 5 slots and a 960 wide viewer.
                double maxCount = Math.Floor(ActualWidth / SpeakerListItemWidth);
                SpeakerScrollViewer.Width = maxCount * SpeakerListItemWidth;
                // Reloads if the strip is not yet full or is scrolled all the way to its right
                // end, where the new tile would appear.
                if (SpeakerList.Children.Count <= maxCount)
                {
                    return true;
                }else if(SpeakerScrollViewer.HorizontalOffset == SpeakerScrollViewer.ExtentWidth - SpeakerScrollViewer.ActualWidth )
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// The main stage will hold the share view, so the float window, if open, is told to
        /// exclude no one and show every member.
        /// </summary>
        private void ReloadLayoutWhenScreenShareStarted()
        {
            _layoutMode = LayoutMode.Speaker;
            ReloadLayout();
            if (IsFullScreen)
            {
                if (_participantsFloatWindow == null)
                {
                    ShowParticipantsFloatWindow();
                }
                else
                {
                    _participantsFloatWindow.NotShowViewUserId = null;
                }
            }
            UpdatePageControl();
        }

        /// <summary>
        /// Only the share view is torn down; the mode stays Speaker. Because sharing had cleared
        /// the main member id, SpeakerLayout then promotes the first member.
        /// </summary>
        private void ReloadLayoutWhenScreenShareStop()
        {
            if (_shareView != null)
            {
                _shareView.StopVideoRender();
                if (SpeakerMain.Children.Contains(_shareView))
                {
                    SpeakerMain.Children.Remove(_shareView);
                }
                _shareView = null;
            }
            ReloadLayout();
            if (IsFullScreen && _participantsFloatWindow != null)
            {
                _participantsFloatWindow.NotShowViewUserId = _speakerModeMainUserId;
            }
            UpdatePageControl();
        }

        /// <summary>
        /// The order matters: views are placed first, sizes are then computed from the placed
        /// children, and subscriptions are refreshed last because they read each view's parent and
        /// the strip width.
        /// </summary>
        private void ReloadLayout()
        {
            GalleryContainer.Visibility = Visibility.Collapsed;
            SpeakerContainer.Visibility = Visibility.Collapsed;
            if (_layoutMode == LayoutMode.Gallery)
            {
                GalleryContainer.Visibility = Visibility.Visible;
                GalleryLayout();
            }
            else if (_layoutMode == LayoutMode.Speaker)
            {
                SpeakerContainer.Visibility = Visibility.Visible;
                SpeakerLayout();
            }
            UpdateLayoutSize();
            SubscribeMemberVideo();
        }

        
        /// <summary>
        /// Empties both Speaker panels and the grid, then rebuilds rows and columns. Counts of one,
        /// two and three members get fixed arrangements; larger counts use a near-square grid that
        /// shows the current page's slice of up to GalleryMaxCount tiles.
        /// </summary>
        private void GalleryLayout()
        {
            if (_layoutMode != LayoutMode.Gallery)
            {
                return;
            }
            SpeakerList.Children.Clear();
            SpeakerMain.Children.Clear();
            VideoViewGrid.Children.Clear();
            VideoViewGrid.ColumnDefinitions.Clear();
            VideoViewGrid.RowDefinitions.Clear();
            int count = _memberViewList.Count;
            if (count == 1)
            {
                MemberVideoView first = _memberViewList.First();
                first.MaximizeImg();
                first.Width = Double.NaN;
                first.ZoomBtnSelected = false;
                VideoViewGrid.Children.Add(first);
                return;
            }
            else if (count == 2)
            {
                VideoViewGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                VideoViewGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                for (int index = 0; index < count; index++)
                {
                    MemberVideoView item = _memberViewList[index];
                    item.MaximizeImg();
                    item.Width = Double.NaN;
                    item.ZoomBtnSelected = false;
                    VideoViewGrid.Children.Add(item);
                    item.SetValue(Grid.ColumnProperty, index);
                    item.SetValue(Grid.ColumnSpanProperty, 1);
                }
                return;
            }
            else if (count == 3)
            {
                // Three members: four star columns and two rows, each tile spanning two columns.
                // Tiles 0 and 1 take columns 0 and 2 of row 0, and tile 2 takes column 1 of row 1,
                // which centers it under the top pair.
                for (int index = 0; index < 4; index++)
                {
                    VideoViewGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                }
                VideoViewGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
                VideoViewGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
                for (int index = 0; index < count; index++)
                {
                    MemberVideoView item = _memberViewList[index];
                    item.Width = Double.NaN;
                    item.MaximizeImg();
                    item.ZoomBtnSelected = false;
                    VideoViewGrid.Children.Add(item);
                    int itemRow = index / 2;
                    item.SetValue(Grid.RowProperty, itemRow);
                    int itemColumn = index * 2;
                    if(index == 2)
                    {
                        itemColumn = 1;
                    }
                    item.SetValue(Grid.ColumnProperty, itemColumn);
                    item.SetValue(Grid.ColumnSpanProperty, 2);
                }
                return;
            }
            if (count > GalleryMaxCount)
            {
                count = GalleryMaxCount;
            }
            // Columns are the rounded-up square root and rows the rounded-up count divided by
            // that. Example: 7 members gives ceil(2.65) = 3 columns and ceil(7/3) = 3 rows; 25
            // members is capped to 20, giving 5 columns and 4 rows.
            double sqrt = Math.Ceiling(Math.Sqrt(count));
            int column = (int)sqrt;
            int row = (int)Math.Ceiling(count / sqrt);
            for (int i = 0; i < column; i++)
            {
                ColumnDefinition d = new ColumnDefinition();
                d.Width = new GridLength(1, GridUnitType.Star);
                VideoViewGrid.ColumnDefinitions.Add(d);
            }
            for (int i = 0; i < row; i++)
            {
                RowDefinition d = new RowDefinition();
                d.Height = new GridLength(1, GridUnitType.Star);
                VideoViewGrid.RowDefinitions.Add(d);
            }
            // Starts at the first tile of the current page and stops once a full page has been
            // added.
            for (int index = GalleryPageIndex * GalleryMaxCount; index < _memberViewList.Count; index++)
            {
                if (VideoViewGrid.Children.Count == GalleryMaxCount)
                {
                    break;
                }
                MemberVideoView item = _memberViewList[index];
                // Grids with fewer than three columns show the large image; denser grids show the
                // minimized one.
                if (column < 3)
                {
                    item.MaximizeImg();
                }
                else
                {
                    item.MinmizeImg();
                }
                item.Width = Double.NaN;
                item.ZoomBtnSelected = false;
                VideoViewGrid.Children.Add(item);
                
                // Later pages are mapped back to page-relative slots. Example: with 5 columns,
                // index 23 gives 23 % 20 = 3, placed at row 0, column 3.
                if (index < GalleryMaxCount)
                {
                    item.SetValue(Grid.RowProperty, index / column);
                    item.SetValue(Grid.ColumnProperty, index % column);
                }
                else
                {
                    item.SetValue(Grid.RowProperty, index % GalleryMaxCount / column);
                    item.SetValue(Grid.ColumnProperty, index % GalleryMaxCount % column);
                }
                item.SetValue(Grid.ColumnSpanProperty, 1);
            }
        }

        /// <summary>
        /// Clears the gallery grid, then fills the main stage with the share view during screen
        /// sharing or with the main member's tile otherwise (the first member when none is set).
        /// Outside full screen every other tile is put into the strip at the fixed strip width. In
        /// full screen the strip is left empty and hidden.
        /// </summary>
        private void SpeakerLayout()
        {
            if (_layoutMode != LayoutMode.Speaker)
            {
                return;
            }
            VideoViewGrid.Children.Clear();
            if (_meeting.IsSceenSharing)
            {
                _speakerModeMainUserId = null;
                // The share view is created and loaded once and reused across reloads until
                // sharing stops.
                if (_shareView == null)
                {
                    _shareView = new ScreenShareView();
                    SpeakerMain.Children.Add(_shareView);
                    _shareView.Load(_meeting);
                }
            }
            else
            {
                if (string.IsNullOrEmpty(_speakerModeMainUserId))
                {
                    _speakerModeMainUserId = _memberViewList.First().MemberModel.UserId;
                }
                MemberVideoView view = DequeueMemberVideoView(_speakerModeMainUserId);
                if (view != null)
                {
                    view.ZoomBtnSelected = true;
                    view.Width = Double.NaN;
                    // A main tile that is already on the main stage is left in place; one coming
                    // from the strip is moved over; one with no parent replaces whatever the main
                    // stage held.
                    if (view.Parent != null)
                    {
                        if (view.Parent == SpeakerList)
                        {
                            SpeakerList.Children.Remove(view);
                            SpeakerMain.Children.Add(view);
                        }
                    }
                    else
                    {
                        SpeakerMain.Children.Clear();
                        SpeakerMain.Children.Add(view);
                    }
                }
            }
            if (!IsFullScreen)
            {
                for (int index = 0; index < _memberViewList.Count; index++)
                {
                    MemberVideoView item = _memberViewList[index];
                    if (item.MemberModel.UserId == _speakerModeMainUserId)
                    {
                        continue;
                    }
                    item.ZoomBtnSelected = false;
                    item.Width = SpeakerListItemWidth;
                    // Tiles already in the strip stay where they are, keeping their scroll order;
                    // only tiles with no parent, or a former main tile, are appended.
                    if (item.Parent == null)
                    {
                        item.MinmizeImg();
                        SpeakerList.Children.Add(item);
                    }
                    else if (item.Parent == SpeakerMain)
                    {
                        SpeakerMain.Children.Remove(item);
                        SpeakerList.Children.Add(item);
                    }
                }
            }
            if (!IsFullScreen)
            {
                SpeakerScrollViewerContainer.Visibility = SpeakerList.Children.Count > 0? Visibility.Visible : Visibility.Collapsed;
            }
            else
            {
                SpeakerScrollViewerContainer.Visibility = Visibility.Collapsed;
            }
            CalculateSpeakerLayoutSize();
        }

        /// <summary>
        /// Sizes the strip viewport and the main stage for Speaker mode, and skips the calculation
        /// until the control has a real size. Strip page buttons appear only when the tiles
        /// outnumber the whole slots that fit.
        /// </summary>
        private void CalculateSpeakerLayoutSize()
        {
            if (_layoutMode != LayoutMode.Speaker)
            {
                return;
            }
            if (ActualWidth == 0 || ActualHeight == 0)
            {
                return;
            }
            double maxCount = Math.Floor(ActualWidth / SpeakerListItemWidth);
            SpeakerScrollViewer.Width = maxCount * SpeakerListItemWidth;
            if (SpeakerList.Children.Count > maxCount)
            {
                Speaker_BtnPageLeft.Visibility = Visibility.Visible;
                Speaker_BtnPageRight.Visibility = Visibility.Visible;
            }
            else
            {
                Speaker_BtnPageLeft.Visibility = Visibility.Collapsed;
                Speaker_BtnPageRight.Visibility = Visibility.Collapsed;
            }
            double width = ActualWidth;
            double height = ActualHeight;
            if (SpeakerScrollViewerContainer.Visibility == Visibility.Visible)
            {
                // The visible strip takes its fixed height from the space left for the main stage.
                height -= SpeakerScrollViewerContainer.Height;
            }
            // A shared screen fills all of the remaining area instead of being fitted to 16:9.
            if (_meeting.IsSceenSharing)
            {
                SpeakerMain.Width = width;
                SpeakerMain.Height = height;
                return;
            }
            double videoHeightWidthRatio = 16 / (double)9;
            double shareExtensionRatio = width / height;
            // Fits a 16:9 box. Example: 1600x700 has ratio 2.29, above 1.78, so the height limits
            // it: width 700 × 16/9 ≈ 1244, height 700.
            if (videoHeightWidthRatio > shareExtensionRatio)
            {
                SpeakerMain.Width = width;
                SpeakerMain.Height = width / videoHeightWidthRatio;
            }
            else
            {
                SpeakerMain.Width = height * videoHeightWidthRatio;
                SpeakerMain.Height = height;
            }
        }

        private void Speaker_BtnPageLeft_Click(object sender, RoutedEventArgs e)
        {
            SpeakerScrollViewer.PageLeft();
        }

        /// <summary>
        /// Strip tiles plus the main tile should equal the member count; if they differ, some tiles
        /// were never placed, so the layout is rebuilt before scrolling right.
        /// </summary>
        private void Speaker_BtnPageRight_Click(object sender, RoutedEventArgs e)
        {
            int speakerListCount = SpeakerList.Children.Count;
            if (!string.IsNullOrEmpty(_speakerModeMainUserId))
            {
                speakerListCount++;
            }
            if (_memberViewList.Count != speakerListCount)
            {
                ReloadLayout();
            }
            SpeakerScrollViewer.PageRight();
        }

        /// <summary>
        /// Only horizontal scrolling changes which strip tiles are visible, so other scroll changes
        /// are ignored.
        /// </summary>
        private void SpeakerScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (e.HorizontalChange == 0)
            {
                return;
            }
            if (_layoutMode == LayoutMode.Speaker)
            {
                SubscribeMemberVideo();
            }
        }

        /// <summary>
        /// Sizes the gallery grid to a centered box that keeps the tiles' aspect, or hands Speaker
        /// mode to CalculateSpeakerLayoutSize.
        /// </summary>
        private void UpdateLayoutSize()
        {
            if (_layoutMode == LayoutMode.Gallery)
            {
                double videoHeightWidthRatio = 16 / (double)9;
                double shareExtensionRatio = ActualWidth / ActualHeight;
                int count = _memberViewList.Count;
                // Two side-by-side 16:9 tiles. Example: 1600x900 gives h = 800 / 1.78 = 450, which
                // fits, so the grid is 1600x450.
                if (count == 2)
                {
                    double h = ActualWidth / 2 / videoHeightWidthRatio;
                    if (h > ActualHeight)
                    {
                        VideoViewGrid.Width = ActualHeight * videoHeightWidthRatio * 2;
                        VideoViewGrid.Height = ActualHeight;
                    }
                    else
                    {
                        VideoViewGrid.Width = ActualWidth;
                        VideoViewGrid.Height = h;
                    }
                    VideoViewGrid.HorizontalAlignment = HorizontalAlignment.Center;
                    VideoViewGrid.VerticalAlignment = VerticalAlignment.Center;
                    return;
                }
                // Above four members the box takes the grid's overall aspect. Example: 5 members
                // gives 3 columns and 2 rows, so (3×16)/(2×9) ≈ 2.67; counts of 1, 3 and 4 keep
                // plain 16:9. The count is the whole list capped at GalleryMaxCount, not the
                // current page's size.
                if (count > 4)
                {
                    if (count > GalleryMaxCount)
                    {
                        count = GalleryMaxCount;
                    }
                    double sqrt = Math.Ceiling(Math.Sqrt(count));
                    int column = (int)sqrt;
                    int row = (int)Math.Ceiling(count / sqrt);
                    videoHeightWidthRatio = column * 16 / (double)(row * 9);
                }
                if (videoHeightWidthRatio > shareExtensionRatio)
                {
                    VideoViewGrid.Width = ActualWidth;
                    VideoViewGrid.Height = ActualWidth / videoHeightWidthRatio;
                }
                else
                {
                    VideoViewGrid.Width = ActualHeight * videoHeightWidthRatio;
                    VideoViewGrid.Height = ActualHeight;
                }
                VideoViewGrid.HorizontalAlignment = HorizontalAlignment.Center;
                VideoViewGrid.VerticalAlignment = VerticalAlignment.Center;
            }
            else if (_layoutMode == LayoutMode.Speaker)
            {
                CalculateSpeakerLayoutSize();
            }
            else
            {
                VideoViewGrid.Width = ActualWidth;
                VideoViewGrid.Height = ActualHeight;
            }
        }


        /// <summary>
        /// In Gallery every member is requested: tiles placed in the grid get a size stepped by how
        /// many tiles are shown and by the 1080P setting, and all others get Hide and stop
        /// rendering. In Speaker mode the main member and any shared screen get large sizes. Strip
        /// tiles inside the scrolled viewport get small video and render, while the rest are hidden
        /// and stopped.
        /// </summary>
        private void SubscribeMemberVideo()
        {
            if (_layoutMode == LayoutMode.Gallery)
            {
                // Picture size depends on how many tiles are on the current page, not on the total
                // member count.
                int count = VideoViewGrid.Children.Count;
                foreach (var view in _memberViewList)
                {
                    JCConferencePictureSize size = JCConferencePictureSize.Hide;
                    if (view.Parent == VideoViewGrid)
                    {
                        if(count == 1)
                        {
                            // The larger steps are used only when the account supports 1080P and
                            // the user's maximum resolution setting is 1080P.
                            if(JCAccountManager.Shared.Is1080P && JMSetting.Shard().MaxResolution == JMSetting.JMSettingMaxResolution.MaxResolution1080P)
                            {
                                size = JCConferencePictureSize.Picture_720HalfInterval;
                            }
                            else
                            {
                                size = JCConferencePictureSize.Picture_3SubHalfInterval;
                            }
                        }else if (count <= 4)
                        {
                            if (JCAccountManager.Shared.Is1080P && JMSetting.Shard().MaxResolution == JMSetting.JMSettingMaxResolution.MaxResolution1080P)
                            {
                                size = JCConferencePictureSize.Picture_3SubHalfInterval;
                            }
                            else
                            {
                                size = JCConferencePictureSize.Picture_6SubHalfInterval;
                            }
                        }
                        else if(count <= 9)
                        {
                            if (JCAccountManager.Shared.Is1080P && JMSetting.Shard().MaxResolution == JMSetting.JMSettingMaxResolution.MaxResolution1080P)
                            {
                                size = JCConferencePictureSize.Picture_6SubHalfInterval;
                            }
                            else
                            {
                                size = JCConferencePictureSize.Picture_12SubHalfInterval;
                            }
                        }
                        else
                        {
                            size = JCConferencePictureSize.Picture_12SubHalfInterval;
                        }
                    }
                    // Sent for every member, so members off the page or in no container are
                    // explicitly set to Hide.
                    _meeting.ConfEngine.RequestVideo(view.MemberModel.UserId, size);
                    if (view.Parent == VideoViewGrid)
                    {
                        if (view.MemberModel.VideoOn)
                        {
                            if (view.MemberModel.IsMyself)
                            {
                                view.StartVideoRender(JCManager.Shared().DefaultCameraId);
                            }
                            else
                            {
                                view.StartVideoRender(view.MemberModel.RenderId);
                            }
                        }
                    }
                    else
                    {
                        view.StopVideoRender();
                    }
                }
            }
            else if (_layoutMode == LayoutMode.Speaker)
            {
                if (!string.IsNullOrEmpty(_speakerModeMainUserId))
                {
                    if (JCAccountManager.Shared.Is1080P && JMSetting.Shard().MaxResolution == JMSetting.JMSettingMaxResolution.MaxResolution1080P)
                    {
                        _meeting.ConfEngine.RequestVideo(_speakerModeMainUserId, JCConferencePictureSize.Picture_720HalfInterval);
                    }
                    else
                    {
                        _meeting.ConfEngine.RequestVideo(_speakerModeMainUserId, JCConferencePictureSize.Picture_3SubHalfInterval);
                    }
                }
                if (_meeting.IsSceenSharing)
                {
                    _meeting.ConfEngine.RequestScreenVideo(_meeting.ConfInfo.ScreenRenderId, JCConferencePictureSize.Picture_720HalfInterval);
                }
                // Visible range in tile units. Example: a 960 wide viewer and an offset of 384
                // give 5 slots starting at 2, so strip indexes 2 to 6 are shown.
                double maxCount = Math.Floor(SpeakerScrollViewer.Width / SpeakerListItemWidth);
                double firstIndex = SpeakerScrollViewer.HorizontalOffset / SpeakerListItemWidth;
                for (int i = 0; i < SpeakerList.Children.Count; i++)
                {
                    if (SpeakerList.Children[i] is MemberVideoView)
                    {
                        MemberVideoView view = SpeakerList.Children[i] as MemberVideoView;
                        if (i >= firstIndex && i < firstIndex + maxCount)
                        {
                            _meeting.ConfEngine.RequestVideo(view.MemberModel.UserId, JCConferencePictureSize.Picture_12SubHalfInterval);
                            if (view.MemberModel.VideoOn)
                            {
                                if (view.MemberModel.IsMyself)
                                {
                                    view.StartVideoRender(JCManager.Shared().DefaultCameraId);
                                }
                                else
                                {
                                    view.StartVideoRender(view.MemberModel.RenderId);
                                }
                            }
                        }
                        else
                        {
                            _meeting.ConfEngine.RequestVideo(view.MemberModel.UserId, JCConferencePictureSize.Hide);
                            view.StopVideoRender();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Page dots and arrows appear only in Gallery with more than one page. Example: 45 members
        /// gives ceil(45/20) = 3 dots.
        /// </summary>
        private void UpdatePageControl()
        {
            if(_layoutMode == LayoutMode.Gallery && _memberViewList.Count > GalleryMaxCount)
            {
                PageControl.Visibility = Visibility.Visible;
                PageControl.DotCount = (int)Math.Ceiling((double)_memberViewList.Count/ GalleryMaxCount);
                BtnPageLeft.Visibility = Visibility.Visible;
                BtnPageRight.Visibility = Visibility.Visible;
            }
            else
            {
                PageControl.Visibility = Visibility.Collapsed;
                BtnPageLeft.Visibility = Visibility.Collapsed;
                BtnPageRight.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Stops at the first page; the GalleryPageIndex setter then syncs the dots and reloads.
        /// </summary>
        private void BtnPageLeft_Click(object sender, RoutedEventArgs e)
        {
            if(GalleryPageIndex > 0)
            {
                GalleryPageIndex--;
            }
        }

        /// <summary>
        /// The last page index comes from the dot count set in UpdatePageControl, so that count
        /// must be current before paging right.
        /// </summary>
        private void BtnPageRight_Click(object sender, RoutedEventArgs e)
        {
            if (GalleryPageIndex < PageControl.DotCount - 1)
            {
                GalleryPageIndex++;
            }
        }
        #endregion
    }
}
