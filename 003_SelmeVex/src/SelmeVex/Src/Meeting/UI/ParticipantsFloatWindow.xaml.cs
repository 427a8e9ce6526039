/*
 * Floating window that shows participants as MemberVideoView tiles in memberViewContainer.
 * _memberViewList tracks the same tiles so they can be found by user id. Load takes a meeting,
 * switches to ShowAll and builds tiles from MemberDataSource, skipping NotShowViewUserId. After
 * that, join, leave and update events add, remove or re-render single tiles. Whenever the set of
 * tiles or the scroll position changes, SubscribeMemberVideo requests a small video stream for
 * each tile and starts or stops its rendering. ShowSpeaking mode collapses the tiles and shows
 * only the loudest speaker's name.
 */
using static JCSDK.JCConference;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace SelmeVex.Src.Meeting.UI
{
    /// <summary>
    /// ParticipantsFloatWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ParticipantsFloatWindow : System.Windows.Window
    {
        /// <summary>
        /// ShowSpeaking shows speakingContainer with one name. ShowAll shows the scrollable tile
        /// list.
        /// </summary>
        public enum LayoutMode
        {
            ShowSpeaking,
            ShowAll
        }
        /// <summary>
        /// Raised with the tile whose zoom button was clicked. What zooming does is left to the
        /// subscriber.
        /// </summary>
        public Action<MemberVideoView> MemberVideoViewBtnZoomClick;

        /// <summary>
        /// Holds the same tiles as memberViewContainer. Lookups by user id search this list, not
        /// the container's children.
        /// </summary>
        ObservableCollection<MemberVideoView> _memberViewList = new ObservableCollection<MemberVideoView>();

        private JMMeeting _meeting;

        private string _notShowViewUserId;
        /// <summary>
        /// Names the user whose tile is left out of the list. Before a meeting is loaded the value
        /// is only stored. Afterwards there are three cases. Going from null to an id removes that
        /// tile. Going from an id to null adds the old user back at the end. Going from one id to
        /// another swaps them: if A was hidden and B is set, B's tile goes away and A's tile takes
        /// B's slot. Video subscriptions are then refreshed.
        /// </summary>
        public string NotShowViewUserId
        {
            get { return _notShowViewUserId; }
            set
            {
                if (this._meeting == null)
                {
                    this._notShowViewUserId = value;
                    return;
                }

                if (this._notShowViewUserId == value)
                {
                    return;
                }

                if (value == null)
                {
                    //从不显示，到显示
                    var model = this._meeting.DequeueMemberModelFromDataSource(_notShowViewUserId);
                    if (model != null)
                    {
                        AddMemberVideoView(model); //往尾部添加
                    }
                }
                else if (_notShowViewUserId == null)
                {
                    //从显示，到不显示
                    RemoveMemberVideoView(value);
                }
                else
                {
                    //改变
                    //preUserId移动到尾部，currentUserId移动到notShowView
                    SwitchMemberVideoView(_notShowViewUserId, value);
                }

                this._notShowViewUserId = value;
                this.SubscribeMemberVideo();
            }
        }

        /// <summary>
        /// Starts as ShowAll, and Load sets ShowAll again, so each loaded meeting begins with the
        /// tile list.
        /// </summary>
        private LayoutMode _layoutMode = LayoutMode.ShowAll;
        public LayoutMode Layoutmode
        {
            get { return _layoutMode; }
            private set { }
        }

        public ParticipantsFloatWindow()
        {
            InitializeComponent();
            this.Icon = AppDefine.AppIcon;
        }

        /// <summary>
        /// Lets the window be dragged by pressing the left button on any part that does not handle
        /// the press itself.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            DragMove();
        }

        /// <summary>
        /// Places the window near the top-right corner of the chosen screen. The ratio of the two
        /// primary-screen widths scales the Forms screen bounds into the units used by Left and
        /// Top. For example, widths 1536 and 1920 give 0.8, and a second screen at X 1920 and 1920
        /// wide gives Left = 1536 + 1536 - 264 - 30 = 2778 and Top = 100.
        /// </summary>
        public void SetLocation(int screenIndex)
        {
            // An index at or past the number of screens leaves the position unchanged.
            if (screenIndex >= System.Windows.Forms.Screen.AllScreens.Count())
            {
                return;
            }

            double primaryScreenWidth = SystemParameters.PrimaryScreenWidth;
            double primaryScreenWidth_Api = Utils.WindowsApi.PrimaryScreenWidth();
            var allocateScreen = System.Windows.Forms.Screen.AllScreens[screenIndex];
            var cropWidth = primaryScreenWidth / primaryScreenWidth_Api;
            const double WINDOW_WIDTH = 275 - 11;
            this.Left = allocateScreen.Bounds.X * cropWidth + (allocateScreen.Bounds.Width * cropWidth - WINDOW_WIDTH - 30);
            this.Top = allocateScreen.Bounds.Top * cropWidth + 100;
        }

        /// <summary>
        /// After this, the event handlers return early because _meeting is null. The tiles stay in
        /// the container, and only their rendering stops.
        /// </summary>
        public void Clear()
        {
            this._meeting = null;
            //停止渲染
            foreach (var memberVideoView in _memberViewList)
            {
                memberVideoView.StopVideoRender();
            }
        }

        public void Load(JMMeeting meeting)
        {
            this._meeting = meeting;
            this.SetLayout(LayoutMode.ShowAll);
            this.LoadMemberView();
        }

        /// <summary>
        /// The slot index is read before removal so the returning tile goes into the exact position
        /// the newly hidden tile had.
        /// </summary>
        private void SwitchMemberVideoView(string preViewUserId, string currentViewUserId)
        {
            var currentView = this.DequeueMemberVideoView(currentViewUserId);
            int index = this.memberViewContainer.Children.IndexOf(currentView);
            this.RemoveMemberVideoView(currentViewUserId);

            var preViewModel = this._meeting.DequeueMemberModelFromDataSource(preViewUserId);
            AddMemberVideoView(preViewModel, index);
        }

        /// <summary>
        /// Has an effect only in ShowSpeaking. If there is no meeting or the user is unknown, the
        /// text is a single space with a blank name.
        /// </summary>
        public void UpdateSpeaking(string userId)
        {
            if (_layoutMode == LayoutMode.ShowSpeaking)
            {
                var displayName = "";
                if (_meeting != null)
                {
                    var memberModel = this._meeting.DequeueMemberModelFromDataSource(userId);
                    if (memberModel != null)
                    {
                        displayName = memberModel.DisplayName;
                    }
                }
                this.tbSpeaking.Text = " " + displayName;
            }
        }

        /// <summary>
        /// Swaps which container is visible. Entering ShowSpeaking fills in the current loudest
        /// user at once instead of waiting for the next speaking update.
        /// </summary>
        private void SetLayout(LayoutMode mode)
        {
            _layoutMode = mode;
            this.speakingContainer.Visibility = _layoutMode == LayoutMode.ShowSpeaking ? Visibility.Visible : Visibility.Collapsed;
            this.memberViewContainer.Visibility = _layoutMode == LayoutMode.ShowSpeaking ? Visibility.Collapsed : Visibility.Visible;
            if (_meeting != null && _layoutMode == LayoutMode.ShowSpeaking)
            {
                UpdateSpeaking(_meeting.MaxVolumeUserId);
            }
        }

        /// <summary>
        /// Hides the window only when ShowAll has no tiles to show. In ShowSpeaking it always stays
        /// visible.
        /// </summary>
        private void UpdateWindowVisibility()
        {
            if (this.memberViewContainer.Children.Count == 0 && this._layoutMode == LayoutMode.ShowAll)
            {
                this.Visibility = Visibility.Hidden;
            }
            else
            {
                this.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Fractional index of the first tile scrolled into view, used by IsInScreen.
        /// </summary>
        double _showIndex;
        private void memberViewContainer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (this._layoutMode != LayoutMode.ShowAll)
            {
                return;
            }

            // 139 is one row: the tile height of 135 plus the top margin of 4 set in
            // AddMemberVideoView. A vertical offset of 278 gives 2.0. Changing either value would
            // need this divisor to change too.
            _showIndex = this.memberViewScrollViewer.VerticalOffset / 139;
            this.SubscribeMemberVideo();
        }

        bool isViewVisible;
        private bool IsInScreen(ObservableCollection<MemberVideoView> viewList, MemberVideoView view)
        {
            if (viewList.IndexOf(view) >= _showIndex - 1 && viewList.IndexOf(view) <= _showIndex + 5)
            {
                return true;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Runs only with a meeting in ShowAll. It clears both the container and the list, then
        /// rebuilds them. The title counts every member in the data source, including the hidden
        /// one. The window is shown only when the data source has at least two entries.
        /// </summary>
        private void LoadMemberView()
        {
            if (_meeting == null)
            {
                return;
            }

            if (this._layoutMode != LayoutMode.ShowAll)
            {
                return;
            }

            this.memberViewContainer.Children.Clear();
            this._memberViewList.Clear();
            this.TitleTextBlock.Text = string.Format(Strings.ParticipantsFormat, this._meeting.MemberDataSource.Count);

            foreach (var memberModel in this._meeting.MemberDataSource)
            {
                if (memberModel.UserId != this.NotShowViewUserId)
                {
                    this.AddMemberVideoView(memberModel);
                }
            }

            if (this._meeting.MemberDataSource.Count >= 2)
            {
                this.Visibility = Visibility.Visible;
            }
            else
            {
                //userlist 接口里不包含自己
                this.Visibility = Visibility.Hidden;
            }

            this.SubscribeMemberVideo();
        }
        /// <summary>
        /// Returns false for a null model or a user who already has a tile, so repeated join events
        /// do not add duplicates. A negative index appends the tile, and any other index inserts it
        /// at that position. The height and margin set here fix the 139-unit row used by the scroll
        /// handler.
        /// </summary>
        private bool AddMemberVideoView(MemberViewModel model, int index = -1)
        {
            if (model == null)
            {
                return false;
            }

            var memberVideoView = DequeueMemberVideoView(model.UserId);
            if (memberVideoView != null)
            {
                return false;
            }

            memberVideoView = new MemberVideoView();
            this._memberViewList.Add(memberVideoView);
            memberVideoView.ShowMoreButtonEvent += ShowMoreButtonEvent;
            memberVideoView.BtnMoreClick += this.MemberVideoView_BtnMoreClick;
            memberVideoView.BtnZoomClick += this.MemberVideoView_BtnZoomClick;
            memberVideoView.MemberModel = model;
            memberVideoView.Height = 135;
            memberVideoView.Margin = new Thickness(0, 4, 0, 0);

            if (index < 0)
            {
                this.memberViewContainer.Children.Add(memberVideoView);
            }
            else
            {
                this.memberViewContainer.Children.Insert(index, memberVideoView);
            }

            return true;
        }

        /// <summary>
        /// The more button is offered only when the local user is chairman, and never on the local
        /// user's own tile.
        /// </summary>
        private bool ShowMoreButtonEvent(MemberVideoView view)
        {
            return _meeting != null && (_meeting.IsChairman && !view.MemberModel.IsMyself);
        }

        /// <summary>
        /// Fetches the current model from the data source, not the tile's copy, and does nothing if
        /// the member has left. HideBtn stays false while the menu is open and goes back to true
        /// when it closes.
        /// </summary>
        private void MemberVideoView_BtnMoreClick(MemberVideoView view)
        {
            var member = this._meeting.DequeueMemberModelFromDataSource(view.MemberModel.UserId);
            if (member == null)
            {
                return;
            }

            //阻止 MemberVideo 隐藏
            view.HideBtn = false;

            var menu = this._meeting.CreateMemberCtrlContextMenu(member);
            if (menu != null)
            {
                menu.Closed += (s, e) => { view.HideBtn = true; };
                menu.Placement = PlacementMode.MousePoint;
                menu.IsOpen = true;
            }
        }

        private void MemberVideoView_BtnZoomClick(MemberVideoView view)
        {
            this.MemberVideoViewBtnZoomClick?.Invoke(view);
        }

        /// <summary>
        /// Walks the container and skips children that are not tiles. For each tile judged on
        /// screen, it requests the small stream, records that size on the model, and renders if
        /// video is on, using the default camera for the local user. Other tiles get the Null size
        /// and stop rendering. The recorded size is what ParticipantUpdateEvent checks later.
        /// </summary>
        private void SubscribeMemberVideo()
        {
            for (int i = 0; i < memberViewContainer.Children.Count; ++i)
            {
                if (!(memberViewContainer.Children[i] is MemberVideoView))
                {
                    continue;
                }

                var video = (memberViewContainer.Children[i] as MemberVideoView);
                var in_screen = IsInScreen(this._memberViewList, video);
                if (in_screen)
                {
                    //订阅小流
                    this._meeting.ConfEngine.RequestVideo(video.MemberModel.UserId, JCConferencePictureSize.JCConferencePictureSizeSmall);
                    video.MemberModel.SubscribedPictureSize = JCConferencePictureSize.JCConferencePictureSizeSmall;
                    //开始渲染
                    if (video.MemberModel.VideoOn)
                    {
                        if (video.MemberModel.IsMyself)
                        {
                            video.StartVideoRender(JCManager.Shared().DefaultCameraId);
                        }
                        else
                        {
                            video.StartVideoRender(video.MemberModel.RenderId);
                        }
                    }
                }
                else
                {
                    //不订阅小流
                    this._meeting.ConfEngine.RequestVideo(video.MemberModel.UserId, JCConferencePictureSize.JCConferencePictureSizeNull);
                    video.MemberModel.SubscribedPictureSize = JCConferencePictureSize.JCConferencePictureSizeNull;
                    //停止渲染
                    video.StopVideoRender();
                }
            }
        }

        /// <summary>
        /// Rendering is stopped before the tile is detached from both the list and the container.
        /// An unknown user changes nothing.
        /// </summary>
        private void RemoveMemberVideoView(string userId)
        {
            var memberVideoView = this.DequeueMemberVideoView(userId);
            if (memberVideoView != null)
            {
                memberVideoView.StopVideoRender();
                this._memberViewList.Remove(memberVideoView);
                this.memberViewContainer.Children.Remove(memberVideoView);
            }
        }

        /// <summary>
        /// Returns null for a null or empty id, or when no tile matches. Otherwise it returns the
        /// first tile with that user id.
        /// </summary>
        private MemberVideoView DequeueMemberVideoView(string userId)
        {
            if (String.IsNullOrEmpty(userId))
            {
                return null;
            }

            var memberVideoViews = from view in this._memberViewList
                                   where view.MemberModel.UserId == userId
                                   select view;

            if (memberVideoViews != null && memberVideoViews.Count() > 0)
            {
                return memberVideoViews.First();
            }
            else
            {
                return null;
            }
        }

        #region 事件

        /// <summary>
        /// The title is refreshed from the data source on every join. Window visibility is
        /// rechecked only when a new tile was actually added.
        /// </summary>
        public void ParticipantJoinEvent(JCConferenceParticipant p)
        {
            if (this._meeting == null)
            {
                return;
            }

            this.TitleTextBlock.Text = string.Format(Strings.ParticipantsFormat, this._meeting.MemberDataSource.Count);
            //从数据源获取，添加视频窗口
            var model = this._meeting.DequeueMemberModelFromDataSource(p.UserId);
            var ret = AddMemberVideoView(model);
            if (ret)
            {
                this.UpdateWindowVisibility();
            }
        }

        /// <summary>
        /// Only acts in ShowAll. It re-renders a tile when the participant has video and that
        /// tile's stream is not set to Null, meaning it was judged on screen at the last
        /// subscription pass.
        /// </summary>
        public void ParticipantUpdateEvent(JCConferenceParticipant p, JCConferenceParticipantChangedParam changedParam)
        {
            if (this._meeting == null || this._layoutMode != LayoutMode.ShowAll)
            {
                return;
            }

            var memberVideoView = this.DequeueMemberVideoView(p.UserId);
            if (memberVideoView != null)
            {
                if (this.memberViewContainer.Children.Contains(memberVideoView))
                {
                    if (p.IsVideo && memberVideoView.MemberModel.SubscribedPictureSize != JCConferencePictureSize.JCConferencePictureSizeNull)
                    {
                        if (memberVideoView.MemberModel.IsMyself)
                        {
                            //需要订阅自己的小流，才能使用自己的视频接口渲染自己
                            memberVideoView.StartVideoRender(JCManager.Shared().DefaultCameraId);
                        }
                        else
                        {
                            memberVideoView.StartVideoRender(p.RenderId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the title count, drops the tile, and may hide the window if no tiles are left
        /// in ShowAll.
        /// </summary>
        public void ParticipantLeaveEvent(JCConferenceParticipant p)
        {
            if (this._meeting == null)
            {
                return;
            }

            this.TitleTextBlock.Text = string.Format(Strings.ParticipantsFormat, this._meeting.MemberDataSource.Count);
            //删除视频窗口
            RemoveMemberVideoView(p.UserId);
            this.UpdateWindowVisibility();
        }

        /// <summary>
        /// Checked switches to ShowSpeaking and unchecked to ShowAll, and the tooltip names the
        /// action the next click will take. The content is set by resource key, so it follows later
        /// changes to that resource.
        /// </summary>
        private void SwitchBtnClick(object sender, RoutedEventArgs e)
        {
            if (this.SwitchToggleBtn.IsChecked.Value)
            {
                this.toolTipTextBlock.Text = Strings.ShowVideos;
                this.SetLayout(LayoutMode.ShowSpeaking);
            }
            else
            {
                this.toolTipTextBlock.Text = Strings.HideVideos;
                this.SetLayout(LayoutMode.ShowAll);
            }
            this.SwitchToggleBtn.SetResourceReference(ContentProperty, this.SwitchToggleBtn.IsChecked.Value ? "STRING_ShowVideos" : "STRING_HideVideos");
        }
        #endregion


    }
}
