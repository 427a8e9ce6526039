/*
 * Floating window shown during screen sharing, with three layouts: the loudest speaker's name, a
 * preview of the local camera, or a scrolling list of every member's video. Load hands it a
 * meeting and switches to the speaking layout. After that the toolbar buttons go through
 * SetLayout, which swaps the visible containers and starts or tears down the matching video views.
 * In the all-members layout, only the rows inside the visible scroll range get a small video
 * subscription. Participant join, update and leave events keep that list in step, and Clear, which
 * also runs on closing, releases the subscriptions and the camera handler.
 */
namespace SelmeVex.Src.Meeting.UI
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Shapes;
    using JCSDK;
    using static JCSDK.JCConference;
    using SelmeVex.Utils;

    /// <summary>
    /// ScreenShareFloatWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ScreenShareFloatWindow : System.Windows.Window
    {
        private JMMeeting _meeting;
        /// <summary>
        /// Starts as ShowMyself so that the ShowSpeaking switch in Load gets past the early return
        /// in SetLayout for an unchanged mode.
        /// </summary>
        private LayoutMode _layoutMode = LayoutMode.ShowMyself;
        private MemberVideoView _videoView;
        private const bool isTest = false;
        private ObservableCollection<MemberVideoView> _memberViewList = new ObservableCollection<MemberVideoView>();
        private int _index = 0;
        /// <summary>
        /// Keeps the exact delegate added to CameraChanged, so Clear can remove that same instance,
        /// and so SetLayout subscribes only once.
        /// </summary>
        private System.Action _cameraChanged;
        /// <summary>
        /// Set by the latest AddMemberVideoView or RemoveMemberVideoView to whether that view fell
        /// in the visible row window; the scroll handler reads it when the list height changes.
        /// </summary>
        private bool isViewVisible = false;
        /// <summary>
        /// Fractional index of the top visible row, from the scroll offset divided by the 139-unit
        /// row pitch.
        /// </summary>
        private double _showIndex = 0;

        public ScreenShareFloatWindow()
            : base()
        {
            this.InitializeComponent();
            this.Icon = AppDefine.AppIcon as ImageSource;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            this.DragMove();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            Clear();
            base.OnClosing(e);
        }

        /// <summary>
        /// An index past the end of the screen list leaves the window where it is.
        /// </summary>
        public void SetLocation(int screenIndex)
        {
            if (screenIndex >= System.Windows.Forms.Screen.AllScreens.Count())
            {
                return;
            }
            // The ratio of the WPF primary width to the physical primary width turns Forms pixel
            // bounds into WPF units. For example, with w=1536 and cw=1920 (ratio 0.8) and a screen
            // at X=1920, Width=1920, Left = 1536 + (1536 - 294) = 2778, and Top = 0 + 100 for Top
            // 0.
            double w = System.Windows.SystemParameters.PrimaryScreenWidth;
            double cw = WindowsApi.PrimaryScreenWidth();
            System.Drawing.Rectangle rect = Screen.AllScreens[screenIndex].Bounds;
            this.Left = rect.X * w / cw + (rect.Width * w / cw - 30 - 264);
            this.Top = rect.Top * w / cw + 100;
        }

        /// <summary>
        /// StopMemberViews runs before _meeting is cleared, because it needs the meeting to cancel
        /// the small-video subscriptions.
        /// </summary>
        public void Clear()
        {
            StopMemberViews();
            if (_cameraChanged != null)
            {
                JCManager.Shared().CameraChanged -= _cameraChanged;
                _cameraChanged = null;
            }
            _meeting = null;
            if (_videoView != null)
            {
                _videoView.StopVideoRender();
                _videoView = null;
            }
        }

        /// <summary>
        /// Stops every listed view and, while a meeting is set, drops each Small subscription back
        /// to None. It leaves the list and the container in place; callers clear those.
        /// </summary>
        private void StopMemberViews()
        {
            foreach (var view in _memberViewList)
            {
                view.StopVideoRender();
                if (_meeting != null && view.MemberModel.SubscribedPictureSize == JCConferencePictureSize.JCConferencePictureSizeSmall)
                {
                    _meeting.ConfEngine.RequestVideo(view.MemberModel.UserId, JCConferencePictureSize.JCConferencePictureSizeNone);
                    view.MemberModel.SubscribedPictureSize = JCConferencePictureSize.JCConferencePictureSizeNone;
                }
            }
        }

        public void Load(JMMeeting meeting)
        {
            _meeting = meeting;
            SetLayout(LayoutMode.ShowSpeaking);
        }

        /// <summary>
        /// Does nothing outside the speaking layout. An unknown user or a missing meeting shows an
        /// empty name after the leading space.
        /// </summary>
        public void UpdateSpeaking(string userId)
        {
            if (_layoutMode == LayoutMode.ShowSpeaking)
            {
                string name = "";
                if (_meeting != null)
                {
                    var member = _meeting.DequeueMemberModelFromDataSource(userId);
                    if (member != null)
                    {
                        name = member.DisplayName;
                    }
                }
                tbSpeaking.Text = " " + name;
            }
        }

        private void test()
        {
            this.btnTestAdd.Visibility = Visibility.Visible;
            this.btnTestRemove.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Builds a synthetic member whose id and name carry the incremented _index, so the remove
        /// handler can find the newest one.
        /// </summary>
        private void ButtonTestAdd_Click(object sender, RoutedEventArgs e)
        {
            MemberViewModel model = new MemberViewModel();
            _index++;
            model.UserId = "UserId_" + _index;
            model.DisplayName = "Test_" + _index;
            AddMemberVideoView(model);
        }

        /// <summary>
        /// Removes only the newest synthetic member, and only while more than one view exists.
        /// Removing it inside the foreach is safe only because the loop breaks right after.
        /// </summary>
        private void ButtonTestRemove_Click(object sender, RoutedEventArgs e)
        {
            if (_memberViewList.Count > 1)
            {
                foreach (var view in _memberViewList)
                {
                    if (view.MemberModel.UserId.Equals("UserId_" + _index))
                    {
                        RemoveMemberVideoView(view.MemberModel.UserId);
                        _index--;
                        break;
                    }
                }
            }
        }

        enum LayoutMode
        {
            ShowSpeaking,
            ShowMyself,
            ShowAll
        }

        /// <summary>
        /// The buttons and containers update before the meeting check, so the layout switches
        /// visually even without a meeting. Only one container shows at a time: speakingContainer
        /// in ShowSpeaking, videoContainer in ShowMyself, memberViewContainer in ShowAll.
        /// </summary>
        private void SetLayout(LayoutMode mode)
        {
            if (this._layoutMode == mode)
            {
                return;
            }
            this._layoutMode = mode;
            this.btnShowSpeaking.IsSelected = this._layoutMode == LayoutMode.ShowSpeaking;
            this.btnShowMyself.IsSelected = this._layoutMode == LayoutMode.ShowMyself;
            this.btnShowAll.IsSelected = this._layoutMode == LayoutMode.ShowAll;
            this.speakingContainer.Visibility = this._layoutMode == LayoutMode.ShowSpeaking
                ? Visibility.Visible : Visibility.Collapsed;
            this.videoContainer.Visibility = this._layoutMode == LayoutMode.ShowSpeaking
                || this._layoutMode == LayoutMode.ShowAll ? Visibility.Collapsed : Visibility.Visible;
            this.memberViewContainer.Visibility = this._layoutMode == LayoutMode.ShowSpeaking 
                || this._layoutMode == LayoutMode.ShowMyself ? Visibility.Collapsed : Visibility.Visible;
            if (_meeting == null)
            {
                return;
            }
            if (this._layoutMode == LayoutMode.ShowSpeaking)
            {
                // Leaving the all-members list unsubscribes and discards its views, so no hidden
                // rows keep receiving video.
                StopMemberViews();
                this.memberViewContainer.Children.Clear();
                _memberViewList.Clear();
                UpdateSpeaking(_meeting.MaxVolumeUserId);
            }
            else if (this._layoutMode == LayoutMode.ShowMyself)
            {
                StopMemberViews();
                this.memberViewContainer.Children.Clear();
                _memberViewList.Clear();
                // The self view is made once and reused on later visits to this layout.
                if(_videoView == null)
                {
                    _videoView = new MemberVideoView();
                    _videoView.MemberModel = _meeting.DequeueMemberModelFromDataSource(_meeting.ConfInfo.SelfParticipant.UserId);
                    this.videoContainer.Children.Add(_videoView);
                }
                if (_cameraChanged == null)
                {
                    _cameraChanged = CameraChanged;
                    JCManager.Shared().CameraChanged += _cameraChanged;
                }
                // Called directly as well, so the preview matches the camera state at the moment
                // of switching rather than waiting for the next change.
                CameraChanged();
            }
            else if (this._layoutMode == LayoutMode.ShowAll)
            {
                this.LoadMemberView();
            }
        }

        /// <summary>
        /// Renders the default camera into the self view while the camera is open and stops it
        /// otherwise. With no self view it does nothing.
        /// </summary>
        private void CameraChanged()
        {
            if (_videoView != null)
            {
                if (JCManager.Shared().MediaDevice.cameraOpen)
                {
                    _videoView.StartVideoRender(JCManager.Shared().DefaultCameraId);
                }
                else
                {
                    _videoView.StopVideoRender();
                }
            }
        }

        private void ButtonShowSpeaking_Click(object sender, RoutedEventArgs e)
        {
            SetLayout(LayoutMode.ShowSpeaking);
        }

        private void ButtonShowMyself_Click(object sender, RoutedEventArgs e)
        {
            SetLayout(LayoutMode.ShowMyself);
        }

        private void ButtonShowAll_Click(object sender, RoutedEventArgs e)
        {
            SetLayout(LayoutMode.ShowAll);
        }

        /// <summary>
        /// A pure scroll (extent height unchanged) always resubscribes. A height change from rows
        /// being added or removed resubscribes only if the view last added or removed lay in the
        /// visible window.
        /// </summary>
        private void memberViewContainer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (_layoutMode != LayoutMode.ShowAll)
            {
                return;
            }
            // 139 is the row height of 135 plus the top margin of 4 set in AddMemberVideoView, so
            // an offset of 278 gives _showIndex 2.0.
            _showIndex = memberViewScrollViewer.VerticalOffset / 139;
            if (e.ExtentHeightChange == 0)
            {
                SubscribeMemberVideo();
            }
            else if (isViewVisible)
            {
                SubscribeMemberVideo();
            }
        }

        //just valid at vertial
        private bool IsInScreen(ObservableCollection<MemberVideoView> viewList, MemberVideoView view)
        {
            // A row counts as visible when its index is at least _showIndex - 1 and below
            // _showIndex + 5. With _showIndex 2.0 that is rows 1 to 6, one row of slack above the
            // top.
            if ((viewList.IndexOf(view) >= (_showIndex - 1)) && (viewList.IndexOf(view) < (_showIndex + 5)))
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// Rebuilds the list from scratch from the meeting's member source, then subscribes to the
        /// rows now in range.
        /// </summary>
        private void LoadMemberView()
        {
            if(_layoutMode != LayoutMode.ShowAll)
            {
                return;
            }
            this.memberViewContainer.Children.Clear();
            _memberViewList.Clear();
            foreach (MemberViewModel model in this._meeting.MemberDataSource)
            {
                AddMemberVideoView(model);
            }
            SubscribeMemberVideo();
        }

        /// <summary>
        /// Returns false for a null model or for a user who already has a view, so each user id
        /// keeps one row.
        /// </summary>
        private bool AddMemberVideoView(MemberViewModel model)
        {
            if (model == null)
            {
                return false;
            }
            var view = DequeueMemberVideoView(model.UserId);
            if (view != null)
            {
                return false;
            }
            view = new MemberVideoView();
            // The view is added to the list before the IsInScreen check, because that check
            // locates it by its index in the list.
            _memberViewList.Add(view);
            view.MemberModel = model;
            view.Height = 135;
            view.Margin = new Thickness(0, 4, 0, 0);
            isViewVisible = IsInScreen(_memberViewList, view);
            this.memberViewContainer.Children.Add(view);
            return true;
        }

        /// <summary>
        /// Walks the container in order. Rows in range get a Small subscription and, if their video
        /// is on, a render; rows out of range are set to None and stopped. Your own row renders the
        /// local default camera instead of a remote render id. This needs _meeting to be set.
        /// </summary>
        private void SubscribeMemberVideo()
        {
            for (int i = 0; i < this.memberViewContainer.Children.Count; i++)
            {
                if (this.memberViewContainer.Children[i] is MemberVideoView)
                {
                    var view = this.memberViewContainer.Children[i] as MemberVideoView;
                    if (IsInScreen(_memberViewList, view))
                    {
                        _meeting.ConfEngine.RequestVideo(view.MemberModel.UserId, JCConferencePictureSize.JCConferencePictureSizeSmall);
                        view.MemberModel.SubscribedPictureSize = JCConferencePictureSize.JCConferencePictureSizeSmall;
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
                        _meeting.ConfEngine.RequestVideo(view.MemberModel.UserId, JCConferencePictureSize.JCConferencePictureSizeNone);
                        view.MemberModel.SubscribedPictureSize = JCConferencePictureSize.JCConferencePictureSizeNone;
                        view.StopVideoRender();
                    }
                }
            }
        }

        /// <summary>
        /// Visibility is checked before removal, because once removed the view no longer has an
        /// index in the list.
        /// </summary>
        private void RemoveMemberVideoView(String userId)
        {
            var view = DequeueMemberVideoView(userId);
            isViewVisible = IsInScreen(_memberViewList, view);
            if (view != null)
            {
                view.StopVideoRender();
                _memberViewList.Remove(view);
                this.memberViewContainer.Children.Remove(view);
            }
        }

        /// <summary>
        /// Returns the first view whose member has this user id, or null for a null or empty id or
        /// for no match.
        /// </summary>
        private MemberVideoView DequeueMemberVideoView(string userId)
        {
            if (string.IsNullOrEmpty(userId))
            {
                return null;
            }

            IEnumerable<MemberVideoView> viewQuery = from view in _memberViewList
                                                where view.MemberModel.UserId == userId
                                                select view;
            if (viewQuery != null && viewQuery.Count() > 0)
            {
                return viewQuery.First();
            }
            return null;
        }

        /// <summary>
        /// Joins count only in the all-members layout; AddMemberVideoView ignores a null or already
        /// listed member.
        /// </summary>
        public void ParticipantJoinEvent(JCConferenceParticipant p)
        {
            if (_meeting == null || _layoutMode != LayoutMode.ShowAll)
            {
                return;
            }
            MemberViewModel model = _meeting.DequeueMemberModelFromDataSource(p.UserId);
            AddMemberVideoView(model);
        }

        public void ParticipantUpdateEvent(JCConferenceParticipant p, JCConferenceParticipantChangedParam changedParam)
        {
            if (_meeting == null || this._layoutMode != LayoutMode.ShowAll)
            {
                return;
            }
            MemberVideoView view = DequeueMemberVideoView(p.UserId);
            // Restarts rendering only for a row still in the container, with video on, whose
            // subscription is not None, which means rows currently in the visible window.
            if (view != null && this.memberViewContainer.Children.Contains(view)
                && p.IsVideo && view.MemberModel.SubscribedPictureSize != JCConferencePictureSize.JCConferencePictureSizeNone)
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

        /// <summary>
        /// Leaves count only in the all-members layout; an id with no row changes nothing.
        /// </summary>
        public void ParticipantLeaveEvent(JCConferenceParticipant p)
        {
            if (_meeting == null || this._layoutMode != LayoutMode.ShowAll)
            {
                return;
            }
            RemoveMemberVideoView(p.UserId);
        }
    }
}
