/*
 * Runs one meeting session in a window that switches among three layouts by the meeting's State: a
 * small topmost joining panel, a waiting room with title, start time and mic/camera checkboxes,
 * and the in-meeting video area with bottom controls and a right side panel. ShowAndCreateMeeting
 * or ShowAndJoinMeeting must run first to store the JMMeeting. After that the JMMeetingEvent
 * callbacks switch layouts, load the views and pass participant, command and chat changes on to
 * them. Minimizing swaps in a floating window, and a double-click moves the video container into a
 * borderless full-screen window. A one-second timer shows elapsed time in the title and hides the
 * controls after five idle seconds, and closing asks whether to leave or end.
 */
using Zenvato.Mtc;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Drawing;
using SelmeVex.Utils;
using System.Windows.Interop;
using System.Threading;
using static JCSDK.JCDevice;
using System.Windows.Threading;
using SelmeVex.Src.Settings;
using SelmeVex.Src.CustomControls;
using System.ComponentModel;
using SelmeVex.Src.Meeting.Schedule;
using SelmeVex.Src.Meeting.IM;
using SelmeVex.Src.Meeting.Menu;
using SelmeVex.Src.Meeting.AlertView;
using MahApps.Metro.Controls;
using PelleLin.Src.Conference.ScreenShare;
using Convert = System.Convert;

namespace SelmeVex.Src.Meeting.UI {
    public partial class MeetingWindow : MetroWindow, JMMeetingEvent {

        public bool IsFullScreen { get { return _isFullScreen; } }
        /// <summary>
        /// Seconds counted by CounterTimer_Tick once the meeting is joined; it feeds the time shown
        /// in the title.
        /// </summary>
        public int DurationTime { get { return _durationTime; } }
        /// <summary>
        /// Only a cast of DataContext, so it is null until a MeetingViewModel is assigned; the
        /// click handlers and the timer read it without a null check.
        /// </summary>
        public MeetingViewModel ViewModel
        {
            get
            {
                return this.DataContext as MeetingViewModel;
                
            }
            set { this.DataContext = value; }
        }
        private const string LogFlag = "MeetingWindow";

        /// <summary>
        /// Stored only after Start or Join succeeds; while it is null, OnClosing lets the window
        /// close without any prompt.
        /// </summary>
        private JMMeeting _meeting;

        /// <summary>
        /// Set just before closing from code that already showed its own message or follows a
        /// leave, so OnClosing skips the leave/end prompts.
        /// </summary>
        private bool _closeWindowWithoutAlert = false;

        private bool _isFullScreen = false;
        /// <summary>
        /// Null means the waiting-room checkbox was never read; DoWhenJoined then falls back to the
        /// presetting or pre-join defaults instead of the user's choice.
        /// </summary>
        private bool? _micOn = null;
        private bool? _cameraOn = null;

        private DispatcherTimer _counterTimer;
        private int _durationTime = 0;
        /// <summary>
        /// Idle seconds since the last mouse move; it counts up to 5, and at 5 the bottom controls
        /// and the cursor are hidden.
        /// </summary>
        private int _hideButtonSecond = 0;

        /// <summary>
        /// Last state other than Minimized, restored when the window comes back from the floating
        /// or share windows.
        /// </summary>
        private WindowState _curWindowState = WindowState.Normal;
        /// <summary>
        /// Holds videoContainer while in full screen; null otherwise.
        /// </summary>
        private Window _fullScreenWindow;
        private MeetingFloatWindow _floatWindow;
        private ScreenShareFloatWindow _shareFloatWindow;
        private InputMessageWindow _inputPasswordWindow;
        private ContextMenu _menu;
        private Rect _minimizedRect = new Rect(0, 0, 360, 180);
        /// <summary>
        /// Compact size used by the joining and password panel.
        /// </summary>
        private static readonly System.Windows.Size WindowSizeWhenJoining = new System.Windows.Size(380, 182);
        private static readonly System.Windows.Size WindowDefaultSize = new System.Windows.Size(960, 568);
        /// <summary>
        /// Minimum size in the waiting and joined layouts; an open right panel adds its own width
        /// to MinWidth.
        /// </summary>
        private static readonly System.Windows.Size WindowMinSize = new System.Windows.Size(800, 540);

        /// <summary>
        /// Starts in the joining layout until a meeting is attached; the recording overlay's stop
        /// button reuses btnRecord_Click, which asks a recording host to confirm the stop.
        /// </summary>
        public MeetingWindow()
        {

            InitializeComponent();
            this.Icon = AppDefine.AppIcon;
            this.JoiningStateLayout();
            this.rightSideView.VisibilityChanged += this.RightSideView_VisibilityChanged;
            _recordingView.StopBtn.Visibility = System.Windows.Visibility.Visible;
            _recordingView.StopBtnClickEvent += btnRecord_Click;
        }

        /// <summary>
        /// Opening the side panel widens the window by the panel width instead of shrinking the
        /// video, and raises MinWidth to match. Example: a 960 wide window with a 300 wide panel
        /// becomes 1260 wide with MinWidth 1100. If that is wider than the bounds of the current
        /// screen, the window is moved to the screen's left edge and set to its width.
        /// </summary>
        private void RightSideView_VisibilityChanged(Visibility v)
        {
            if (v == Visibility.Visible)
            {
                this.rightSideView.Visibility = Visibility.Visible;
                this.Width = this.Width + this.rightSideView.Width;
                this.MinWidth = WindowMinSize.Width + this.rightSideView.Width;
                int screenIndex = SelmeVex.Utils.WindowsApi.GetScreenIndex(new WindowInteropHelper(this).Handle);
                System.Drawing.Rectangle workArea = System.Windows.Forms.Screen.AllScreens[screenIndex].Bounds;
                Matrix fromDevice = PresentationSource.FromVisual(this).CompositionTarget.TransformFromDevice;
                Rect area = new Rect(fromDevice.Transform(new System.Windows.Point(workArea.Left, workArea.Top)), fromDevice.Transform(new System.Windows.Point(workArea.Right, workArea.Bottom)));
                if (this.Width > area.Width)
                {
                    this.Left = area.Left;
                    this.Width = area.Width;
                }
            }
            else
            {
                // Closing reverses it: MinWidth returns to 800 and the panel width is taken off.
                // If the result is below the minimum it is raised to it; e.g. 1000 - 300 = 700
                // becomes 800.
                this.rightSideView.Visibility = Visibility.Collapsed;
                this.MinWidth = MeetingWindow.WindowMinSize.Width;
                this.Width = this.Width - this.rightSideView.Width;
                bool tooNarrow = this.Width < this.MinWidth;
                if (tooNarrow)
                {
                    this.Width = this.MinWidth;
                }
            }
        }

        protected override void OnStateChanged(EventArgs e)
        {
            base.OnStateChanged(e);
            // A minimize becomes the floating-window flow; any other state is remembered so the
            // floating window can restore it.
            if (WindowState == WindowState.Minimized)
            { MinimizeWindow(); }else{ _curWindowState = WindowState; }
        }
        /// <summary>
        /// Returning without setting e.Cancel lets the close go ahead. That happens when
        /// _closeWindowWithoutAlert is set or no meeting is attached.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (_closeWindowWithoutAlert || _meeting == null)
            {

                return;
            }
            // Only a joined or waiting meeting asks first; the host chooses between ending for all
            // and leaving, and other users confirm a leave.
            if (_meeting.State == JMMeetingState.Joined || _meeting.State == JMMeetingState.Waiting)
            {
                Window owner;
                if (_meeting.IsChairman)
                {
                    // 主持人
                    Action<string> action = delegate (string title)
                    {
                        // The host's choice is read from the button title. End terminates the
                        // meeting. Leave first hands over the host role and cancels the close if
                        // that fails. Any other title cancels the close.
                        if (title == Strings.EndMeeting)
                        {
                            _meeting.Terminate();
                            return;
                        }
                        if (title == Strings.LeaveMeeting)
                        {
                            if (ChooseNewHostWhenLeave())
                            {
                                _meeting.Leave();
                                return;
                            }
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    };
                    // The dialog owner is the active window, except that the participants float
                    // window or the screen-share control menu gives a dialog with no owner.
                    owner = App.GetActiveWindow();
                    owner = ((owner is ParticipantsFloatWindow) ? null : owner);
                    owner = ((owner is ScreenShareControlMenu) ? null : owner);
                    JMMessageBox.ShowLeaveAndEndMeeting(owner, action);
                }
                else
                {
                    owner = App.GetActiveWindow();
                    owner = ((owner is ParticipantsFloatWindow) ? null : owner);
                    owner = ((owner is ScreenShareControlMenu) ? null : owner);
                    if (JMMessageBox.ShowLeaveMeeting(owner) == MessageBoxResult.OK)
                    {
                        _meeting.Leave();
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                // Creating, joining and other states leave the meeting at once without asking.
                MtcUtil.Mtc_AnyLogInfoStr(LogFlag, "OnClosing Meeting State joining");
                _meeting.Leave();
            }
            base.OnClosing(e);
        }
        /// <summary>
        /// Starts the meeting with the presetting's password and stores it only on success, then
        /// applies the layout for its current state. A null meeting or a failed start returns false
        /// and leaves _meeting unchanged.
        /// </summary>
        public bool ShowAndCreateMeeting(JMMeeting meeting, String displayName)
        {
            if (meeting == null)
            {
                return false;
            }
            else
            {
                bool ret = meeting.Start(meeting.Presetting.Password, displayName); ;
                if (ret)
                {
                    _meeting = meeting;
                    UpdateLayoutIfMeetingStateChanged();
                }
                return ret;
            }
        }
        /// <summary>
        /// Same flow as ShowAndCreateMeeting, but joins an existing meeting by id and password.
        /// </summary>
        public bool ShowAndJoinMeeting(JMMeeting meeting, String meetingId, String meetingPwd, String displayName)
        {
            if (meeting == null)
            {
                return false;
            }
            else
            {
                bool ret = meeting.Join(meetingId, meetingPwd, displayName); ;
                if (ret)
                {
                    _meeting = meeting;
                    UpdateLayoutIfMeetingStateChanged();
                }
                return ret;
            }
        }
        /// <summary>
        /// Hides the title bar and resize controls, keeps the small panel topmost and centred, and
        /// shows only the loading part of joiningContainer, with the password panel hidden.
        /// </summary>
        private void JoiningStateLayout()
        {
            ShowTitleBar = false;
            ShowMaxRestoreButton = false;
            ShowMinButton = false;
            ResizeMode = ResizeMode.NoResize;
            Width = WindowSizeWhenJoining.Width;
            Height = WindowSizeWhenJoining.Height;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Topmost = true;
            videoContainer.Visibility = Visibility.Hidden;
            waitingContainer.Visibility = Visibility.Hidden;
            joiningContainer.Visibility = Visibility.Visible;
            pwdContainer.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// Maps the meeting state to one of the three layouts; states other than creating, joining,
        /// waiting and joined leave the layout unchanged.
        /// </summary>
        private void UpdateLayoutIfMeetingStateChanged()
        {
            if (_meeting.State == JMMeetingState.Creating || _meeting.State == JMMeetingState.Joining)
            {
                JoiningStateLayout();
            }
            else if (_meeting.State == JMMeetingState.Waiting)
            {
                ShowTitleBar = false;
                ShowMaxRestoreButton = false;
                ShowMinButton = false;
                ResizeMode = ResizeMode.NoResize;
                // Growing from the joining size keeps the window centred on its old spot. Example:
                // width 380 to 960 moves Left by (960 - 380) / 2 = 290, and height 182 to 568
                // moves Top by 193.
                if (Width != WindowDefaultSize.Width)
                {
                    Left = Left - (WindowDefaultSize.Width - Width) / 2;
                    Top = Top - (WindowDefaultSize.Height - Height) / 2;
                    Width = WindowDefaultSize.Width;
                    Height = WindowDefaultSize.Height;
                }

                MinWidth = WindowMinSize.Width;
                MinHeight = WindowMinSize.Height;

                WindowStartupLocation = WindowStartupLocation.CenterScreen;
                Topmost = false;
                waitingContainer.Visibility = Visibility.Visible;
                videoContainer.Visibility = Visibility.Hidden;
                joiningContainer.Visibility = Visibility.Hidden;

                // A start time of 0 or less leaves the start-time text unchanged; otherwise it is
                // formatted for simplified Chinese or in an English pattern.
                if (_meeting.ConfInfo.StartTime > 0)
                {
                    DateTime time = SelmeVex.Utils.TimeUtil.Convert2DateTime(_meeting.ConfInfo.StartTime);
                    if (LanguageManager.CurrentLanguage == LanguageManager.LanguageChineseSimplified)
                    {
                        tbStartTime.Text = time.ToString("yyyy年MM月dd日 HH:mm") + " 开始";
                    }
                    else
                    {
                        tbStartTime.Text = "Start at " + time.ToString("yyyy MM dd HH:mm");
                    }
                }
                tbTitle.Text = _meeting.ConfInfo.Title;

                // Takes a snapshot of the checkboxes on entry, so DoWhenJoined uses them even if
                // the user never clicks them.
                _micOn = cbxMic.IsChecked;
                _cameraOn = cbxCamera.IsChecked;
            }
            else if (_meeting.State == JMMeetingState.Joined)
            {
                // The joined layout brings back the full chrome and resizing and shows the video
                // area.
                ShowTitleBar = true;
                ShowMaxRestoreButton = true;
                ShowMinButton = true;
                ResizeMode = ResizeMode.CanResize;
                if (Width != WindowDefaultSize.Width)
                {
                    Left = Left - (WindowDefaultSize.Width - Width) / 2;
                    Top = Top - (WindowDefaultSize.Height - Height) / 2;
                    Width = WindowDefaultSize.Width;
                    Height = WindowDefaultSize.Height;
                }
                
                MinWidth = WindowMinSize.Width;
                MinHeight = WindowMinSize.Height;

                WindowStartupLocation = WindowStartupLocation.CenterScreen;
                Topmost = false;
                videoContainer.Visibility = Visibility.Visible;
                waitingContainer.Visibility = Visibility.Hidden;
                joiningContainer.Visibility = Visibility.Hidden;
            }
        }
        /// <summary>
        /// Runs for a direct join from JoinEvent or for a waiting-to-joined change from
        /// MeetingStateChaned. It sets the title with a zero timer, switches the layout and loads
        /// the video and side views before turning on any media.
        /// </summary>
        private void DoWhenJoined()
        {
            ViewModel.Title = _meeting.MeetingIdFormat(true) + " 00:00:00";
            UpdateLayoutIfMeetingStateChanged();
            meetingVideoLayoutView.Load(_meeting);
            rightSideView.LoadUI(_meeting);
            // When the conference forces video off on join, the camera stays off whatever was
            // chosen. Otherwise the waiting-room choice wins, and with no choice
            // StartVideoBeforeJoin is used.
            if (!_meeting.ConfEngine.ConferenceInfo.ParticipantVideoOffWhenJoined)
            {
                if (_cameraOn != null)
                {
                    if (_cameraOn == true)
                    {
                        _meeting.StartVideo(false);
                    }
                }
                else
                {
                    _meeting.StartVideoBeforeJoin();
                }
            }
            // Audio follows the same rule, but with no waiting-room choice it falls back to the
            // presetting's MicOn.
            if (!_meeting.ConfEngine.ConferenceInfo.ParticipantMuteWhenJoined)
            {
                if (_micOn != null)
                {
                    if (_micOn == true)
                    {
                        _meeting.StartAudio(false);
                    }
                }else if(_meeting.Presetting.MicOn)
                {
                    _meeting.StartAudio(false);
                }
            }

            // Only the host copies the invitation, and only when the setting is on; any clipboard
            // exception is swallowed so the join goes on without the notice.
            if (JMSetting.Shard().IsCopyLinkWhenJoinMeeting)
            {
                if (_meeting.IsChairman)
                {
                    try
                    {
                        System.Windows.Clipboard.SetDataObject(_meeting.Invitation);
                        string icon = "pack://application:,,,/Res/MeetingIcon/success-56.png";
                        MessageWindow.ShowOnWindow(this,icon, Strings.Get("STRING_InvitationCopiedToClipboard"), 2);
                    }
                    catch { }
                }
            }

            // The timer is created only once, so a repeated joined callback cannot add a second
            // one-second tick.
            if (_counterTimer == null)
            {
                _counterTimer = new DispatcherTimer();
                _counterTimer.Interval = TimeSpan.FromSeconds(1);
                _counterTimer.Tick += CounterTimer_Tick;
                _counterTimer.Start();
            }
        }
        /// <summary>
        /// Advances the meeting clock and rebuilds the title; e.g. 3725 seconds gives 01:02:05
        /// after the formatted id.
        /// </summary>
        private void CounterTimer_Tick(object sender, EventArgs e)
        {
            _durationTime++;
            TimeSpan timeSpan = new TimeSpan(0, 0, _durationTime);
            string ts = String.Format("{0:D2}:{1:D2}:{2:D2}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
            ViewModel.Title = _meeting.MeetingIdFormat(true) + " " + ts;

            // Idle seconds count only while the left button is up and no menu is visible; an open
            // menu resets the count to 0. Once the count reaches 5 it stops rising.
            if ((_hideButtonSecond < 5) && (Mouse.LeftButton == MouseButtonState.Released))
            {
                if (_menu == null || (!_menu.IsVisible))
                {
                    _hideButtonSecond++;
                }
                else
                {
                    _hideButtonSecond = 0;
                }
            }
            // At 5, every tick hides the controls and the cursor in both the main and full-screen
            // windows and closes any menu.
            if (_hideButtonSecond == 5)
            {
                bottomBtnContainer.Visibility = Visibility.Hidden;
                this.Cursor = Cursors.None;
                if (_isFullScreen && _fullScreenWindow != null)
                {
                    _fullScreenWindow.Cursor = Cursors.None;
                }
                if (_menu != null)
                {
                    _menu.IsOpen = false;
                }
            }
        }
        /// <summary>
        /// Returns true when leaving may go ahead. With only one member there is nobody to hand the
        /// role to. With two, the other member becomes host automatically, and a ChangeChairman
        /// result of -1 blocks the leave.
        /// </summary>
        private bool ChooseNewHostWhenLeave()
        {
            if (_meeting.MemberDataSource.Count == 1)
            {
                return true;
            }
            else if (_meeting.MemberDataSource.Count == 2)
            {
                String newHost = null;
                foreach (MemberViewModel vm in _meeting.MemberDataSource)
                {
                    if (!vm.IsMyself)
                    {
                        newHost = vm.UserId;
                    }
                }
                return _meeting.ConfEngine.ChangeChairman(newHost) != -1;
            }
            else
            {
                // With three or more members the user picks the new host. userId is read right
                // after ShowOnWindow returns, and an empty choice cancels the leave.
                String userId = null;
                String name = null;
                ChooseMemberView chooseVC = new ChooseMemberView(_meeting);
                chooseVC.BtnClick += delegate (String id, String displayname)
                {
                    userId = id;
                    name = displayname;
                };
                chooseVC.ShowOnWindow(Window.GetWindow(this));
                if (String.IsNullOrEmpty(userId))
                {
                    return false;
                }
                else
                {
                    // The chosen member must still be present; if not, a warning names them and
                    // the close is cancelled.
                    if (_meeting.DequeueMemberModelFromDataSource(userId) != null)
                    {
                        return _meeting.ConfEngine.ChangeChairman(userId) != -1;
                    }
                    else
                    {
                        MessageWindow.ShowWarningOnWindow(this, string.Format(Strings.Get("STRING_ChangeHostFailedFormat"), name), 2);
                        return false;
                    }
                }
            }
        }
        /// <summary>
        /// Clears the views, closes the extra windows and stops the timer after detaching its Tick,
        /// so nothing updates for a meeting that has been left.
        /// </summary>
        private void DoWhenLeaved()
        {
            meetingVideoLayoutView.Clear();
            rightSideView.Clear();
            if (_fullScreenWindow != null)
            {
                _fullScreenWindow.Close();
                _fullScreenWindow = null;
            }
            if (_floatWindow != null)
            {
                // Clearing ButonAction before Close means the floating window's buttons can no
                // longer drive this window.
                _floatWindow.ButonAction = null;
                _floatWindow.Close();
            }
            if (_shareFloatWindow != null)
            {
                _shareFloatWindow.Close();
                _shareFloatWindow = null;
            }
            if (_counterTimer != null)
            {
                _counterTimer.Tick -= CounterTimer_Tick;
                _counterTimer.Stop();
                _counterTimer = null;
            }
        }
        /// <summary>
        /// Undoes the share minimize: closes the share float window, shows this window in its
        /// remembered state and reloads the video, which MinimizeWindow cleared.
        /// </summary>
        public void ShowWhenStopShare()
        {
            if (_shareFloatWindow != null)
            {
                _shareFloatWindow.Close();
                _shareFloatWindow = null;
            }
            this.Visibility = Visibility.Visible;
            this.WindowState = _curWindowState;
            meetingVideoLayoutView.Load(_meeting);
        }
        /// <summary>
        /// Sets the flag to on before calling the side view, so this always opens the list, unlike
        /// the toggle in btnMemberList_Click.
        /// </summary>
        public void ShowMemberFloatWindow()
        {
            this.ViewModel.MemberListOn = true;
            rightSideView.MemberListOnOrOff();
        }
        /// <summary>
        /// Opens the chat panel in the same way, passing the user to chat with.
        /// </summary>
        public void ShowChatRoom(string toChatUserId)
        {
            this.ViewModel.ChatRoomOn = true;
            rightSideView.ChatRoomOnOrOff(toChatUserId);
        }
        /// <summary>
        /// Outside a joined meeting the window just minimizes normally.
        /// </summary>
        private void MinimizeWindow()
        {
            if (_meeting.State != JMMeetingState.Joined)
            {
                return;
            }
            // Deferred with BeginInvoke so the state change that called this finishes first. The
            // window is then hidden, reset to Normal and its video cleared; the restore paths
            // reload it.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                Visibility = Visibility.Hidden;
                WindowState = WindowState.Normal;
                meetingVideoLayoutView.Clear();
            }), null);

            // While this user shares the screen, a share float window is shown instead of the
            // meeting float window. It is created once and placed on the same screen as this
            // window.
            if (_meeting.IsSceenSharing && _meeting.ShareScreenByMyself)
            {
                if (_shareFloatWindow == null)
                {
                    _shareFloatWindow = new ScreenShareFloatWindow();
                    IntPtr hWndSource = new WindowInteropHelper(this).Handle;
                    int index = WindowsApi.GetScreenIndex(hWndSource);
                    _shareFloatWindow.SetLocation(index);
                    _shareFloatWindow.Show();
                    _shareFloatWindow.Load(_meeting);
                }
            }
            else
            {
                // The meeting float window is created once; later minimizes only show it again.
                if (_floatWindow == null)
                {
                    _floatWindow = new MeetingFloatWindow();
                    IntPtr hWndSource = new WindowInteropHelper(this).Handle;
                    int index = WindowsApi.GetScreenIndex(hWndSource);
                    _floatWindow.SetLocation(index);
                    // Restore brings this window back and reloads video. End does the same and
                    // then calls Close, which still goes through OnClosing's prompts. Mic and
                    // Camera reuse the toggle handlers with null arguments.
                    _floatWindow.ButonAction = delegate (MeetingFloatWindow w, MeetingFloatWindow.ButtonActionType type)
                    {
                        if (type == MeetingFloatWindow.ButtonActionType.Back)
                        {
                            w.Visibility = Visibility.Hidden;
                            this.Visibility = Visibility.Visible;
                            this.WindowState = _curWindowState;
                            meetingVideoLayoutView.Load(_meeting);
                        }
                        else if (type == MeetingFloatWindow.ButtonActionType.End)
                        {
                            w.Visibility = Visibility.Hidden;
                            this.Visibility = Visibility.Visible;
                            this.WindowState = _curWindowState;
                            meetingVideoLayoutView.Load(_meeting);
                            this.Close();
                        }
                        else if (type == MeetingFloatWindow.ButtonActionType.Mic)
                        {
                            btnMic_Click(null, null);
                        }
                        else if (type == MeetingFloatWindow.ButtonActionType.Camera)
                        {
                            btnCamera_Click(null, null);
                        }
                    };
                    // Shares the view model, so the float window shows the same title, mic and
                    // camera state.
                    _floatWindow.ViewModel = ViewModel;
                    _floatWindow.Load(_meeting);
                    _floatWindow.Show();
                }
                else
                {
                    _floatWindow.Visibility = Visibility.Visible;
                }
            }
        }
        /// <summary>
        /// Runs only while joined and only when the state really changes.
        /// </summary>
        private void FullScreen(bool full)
        {
            if (_meeting.State != JMMeetingState.Joined)
            {
                return;
            }
            if (_isFullScreen == full)
            {
                return;
            }
            _isFullScreen = full;
            meetingVideoLayoutView.IsFullScreen = full;

            if (full)
            {
                // A WPF element can have only one parent, so videoContainer is removed from
                // MainGrid before it becomes the new window's Content. Sharing Resources and
                // DataContext keeps its styles and bindings working.
                this.Hide();

                this.MainGrid.Children.Remove(videoContainer);
                _fullScreenWindow = new Window
                {
                    Content = videoContainer,
                    WindowStyle = WindowStyle.None,
                    ResizeMode = ResizeMode.NoResize,
                    Resources = Resources,
                    DataContext = DataContext

                };

                // Screen bounds come in device pixels, and ratio turns them into window units.
                // Example: with PrimaryScreenWidth 1536, a real width of 1920, a 1920 px screen
                // and a GetScreenRect width of 1920, the screen is 1536 wide in scaled units,
                // ratio is 1.25 and the window is 1920 / 1.25 = 1536 wide.
                IntPtr hWndSource = new WindowInteropHelper(this).Handle;
                int screenIndex = WindowsApi.GetScreenIndex(hWndSource);
                Rectangle rect = System.Windows.Forms.Screen.AllScreens[screenIndex].Bounds;
                double vitualScreenWidth = SystemParameters.PrimaryScreenWidth;
                double realWidth = WindowsApi.PrimaryScreenWidth();
                double vitualrectWidth = rect.Width* vitualScreenWidth / realWidth;
                double ratio = WindowsApi.GetScreenRect(screenIndex).Width / vitualrectWidth;

                _fullScreenWindow.Left = rect.Left;
                _fullScreenWindow.Top = rect.Top;
                _fullScreenWindow.Width = rect.Width / ratio;
                _fullScreenWindow.Height = rect.Height / ratio;

                // The same handlers are attached so Escape, double-click and mouse moves work in
                // full screen; Closed puts the container back.
                _fullScreenWindow.MouseDoubleClick += Window_MouseDoubleClick;
                _fullScreenWindow.PreviewKeyDown += Window_PreviewKeyDown;
                _fullScreenWindow.Closed += FullScreenWindow_Closed;
                _fullScreenWindow.MouseMove += Window_MouseMove;
                _fullScreenWindow.Show();
            }
            else
            {
                // Leaving full screen is done only by closing the window; FullScreenWindow_Closed
                // does the restoring.
                if (_fullScreenWindow != null)
                {
                    _fullScreenWindow.Close();
                }
            }
        }

        /// <summary>
        /// Content is set to null before the container is added back to MainGrid, since it cannot
        /// have two parents. Then the hidden main window is shown again.
        /// </summary>
        private void FullScreenWindow_Closed(object sender, EventArgs e)
        {
            if (_meeting.State != JMMeetingState.Joined)
            {
                return;
            }
            _isFullScreen = false;
            _fullScreenWindow.Content = null;
            _fullScreenWindow.MouseDoubleClick -= Window_MouseDoubleClick;
            _fullScreenWindow.PreviewKeyDown -= Window_PreviewKeyDown;
            _fullScreenWindow.MouseMove -= Window_MouseMove;
            _fullScreenWindow = null;

            this.MainGrid.Children.Add(videoContainer);
            
            this.Show();
        }
        /// <summary>
        /// Escape only leaves full screen; it does nothing otherwise.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                if (_isFullScreen)
                {
                    FullScreen(false);
                }
            }
        }

        /// <summary>
        /// Closes every owned window first. A 0.1 s timer then shows the message, stops itself so
        /// it runs once, and closes this window without a second prompt.
        /// </summary>
        private void ShowAlertAndCloseWindow(String info, int delay = 5)
        {
            foreach (Window owner in this.OwnedWindows)
            {
                owner.Close();
            }
            DispatcherTimer timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(0.1);
            timer.Tick += (object o, EventArgs ee) =>
            {
                timer.Stop();
                Window activeWindow = App.GetActiveWindow();
                // The participants float window is never used as the owner of the message box.
                if (activeWindow is ParticipantsFloatWindow)
                {
                    activeWindow = null;
                }
                JMMessageBox.Show(activeWindow, info, "", delay);
                _closeWindowWithoutAlert = true;
                this.Close();
            };
            timer.Start();
        }

        private void cbxMic_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so the stored choice can be null here as well.
            _micOn = cbxMic.IsChecked;
        }

        private void cbxCamera_Click(object sender, RoutedEventArgs e)
        {
            _cameraOn = cbxCamera.IsChecked;
        }
        private void btnTestMediaDevice_Click(object sender, RoutedEventArgs e)
        {
            _meeting.ShowSettingWindow();
        }
        /// <summary>
        /// An empty password is ignored; otherwise the manager rejoins the same meeting object with
        /// it.
        /// </summary>
        private void btnRejoin_Click(object sender, RoutedEventArgs e)
        {
            string pwd = tbxMeetingPwd.Text;
            if (String.IsNullOrEmpty(pwd))
            {
                return;
            }
            JMMeetingManager.Shared.RejoinMeeting(_meeting, pwd);
        }
        private void btnShowMeetingInfo_Click(object sender, RoutedEventArgs e)
        {
            // Opens only when closed; StaysOpen="False" closes the popup on any click outside it.
            if (!detailPopup.IsOpen)
            {
                meetingDetailView.ShowInfo(_meeting);
                detailPopup.PlacementTarget = sender as Button;
                detailPopup.IsOpen = true;
            }
        }
        private void btnMic_Click(object sender, RoutedEventArgs e)
        {
            // The view model's MicOn decides the direction, so the button follows the state the
            // meeting reports.
            if (ViewModel.MicOn)
            {
                _meeting.StopAudio();
            }
            else
            {
                _meeting.StartAudio(true);
            }
        }
        private void btnCamera_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel.CameraOn)
            {
                _meeting.StopVideo();
            }
            else
            {
                _meeting.StartVideo(true);
            }
        }
        private void btnInvite_Click(object sender, RoutedEventArgs e)
        {
            // In a locked meeting no invite menu appears. The host is offered an unlock, whose
            // confirm calls the same ConfEngine.Lock that the menu's unlock item uses; others only
            // see a notice.
            if (_meeting.ConfInfo.Lock)
            {
                Window activeWindow = App.GetActiveWindow();
                if (activeWindow is ParticipantsFloatWindow)
                {
                    activeWindow = null;
                }

                if (_meeting.IsChairman)
                {
                    // 主持人
                    if (JMMessageBox.Show(activeWindow, Strings.MeetingLocked, null, MessageBoxButton.OKCancel, Strings.UnlockMeeting) == MessageBoxResult.OK)
                    {
                        _meeting.ConfEngine.Lock();
                    }
                }
                else
                {
                   // 非主持人
                    JMMessageBox.Show(activeWindow, Strings.MeetingLocked, null, MessageBoxButton.OK, null);
                }
                return;
            }

            // The menu is opened before its offset is set, because ActualWidth is measured only
            // then. It is centred over a 56 wide button; e.g. a 120 wide menu gives -32.
            ContextMenu contextMenu = JCContextMenu.CreateInviteContextMenu(InviteActionMenu_ItemClick);
            contextMenu.PlacementTarget = (sender as JCButton);
            contextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Top;
            contextMenu.IsOpen = true;

            contextMenu.HorizontalOffset = (56 - contextMenu.ActualWidth) / 2; ;
            contextMenu.VerticalOffset = 4;
            // Menu_Closed clears _menu, so the idle counter can run again.
            contextMenu.Closed += Menu_Closed;
            _menu = contextMenu;
        }
        private void btnScreenShare_Click(object sender, RoutedEventArgs e)
        {
            if (_meeting.IsSceenSharing)
            {
                return;
            }
            // Only one screen list window exists at a time; a second click brings it to the front.
            // Clicks are ignored while a share is running.
            ScreenListWindow w = GetScreenListWindow();
            if (w == null)
            {
                w = new ScreenListWindow();
                w.Owner = this;
                w.Show();
                w.StartShareAction += StartShareAction;
            }
            else
            {
                w.Activate();
            }
        }
        private void SafeBtn_Click(object sender, RoutedEventArgs e)
        {
            // If this button's old menu is still the current one, its handler is detached, so
            // closing it does not clear the selection the new menu sets.
            if ((_menu != null) && _menu.PlacementTarget == sender)
            {
                _menu.Closed -= moreMenu_Closed;
            }
            JCButton btn = sender as JCButton;
            btn.IsSelected = true;
            ShowMenu(btn, btn.Tag.ToString());
        }

        private void Menu_Closed(object sender, RoutedEventArgs e)
        {
            _menu = null;
        }
        /// <summary>
        /// Picks by header text: the copy-link item copies the link, and any other item copies the
        /// full invitation text.
        /// </summary>
        private void InviteActionMenu_ItemClick(object sender, RoutedEventArgs e)
        {
            if ((sender as MenuItem).Header as string == Strings.CopyInviteLink)
            {
                System.Windows.Clipboard.SetDataObject(_meeting.InvitationLink);
                int index = WindowsApi.GetScreenIndex(new WindowInteropHelper(this).Handle);
                string icon = "pack://application:,,,/Res/MeetingIcon/success-56.png";
                MessageWindow.ShowOnWindow(this,icon, Strings.CopyInviteLink, 2);
            }
            else
            {
                System.Windows.Clipboard.SetDataObject(_meeting.Invitation);
                int index = WindowsApi.GetScreenIndex(new WindowInteropHelper(this).Handle);
                string icon = "pack://application:,,,/Res/MeetingIcon/success-56.png";
                MessageWindow.ShowOnWindow(this,icon, Strings.CopyInvitation, 2);
            }
        }

        private void btnMemberList_Click(object sender, RoutedEventArgs e)
        {
            // Toggles the flag and lets the side view show or hide the list to match it.
            this.ViewModel.MemberListOn = !this.ViewModel.MemberListOn;
            rightSideView.MemberListOnOrOff();
        }
        private void btnChat_Click(object sender, RoutedEventArgs e)
        {
            this.ViewModel.ChatRoomOn = !this.ViewModel.ChatRoomOn;

            rightSideView.ChatRoomOnOrOff(null);
        }
        private void btnRecord_Click(object sender, RoutedEventArgs e)
        {
            // Only the host may record; others get a three-second warning.
            if (!_meeting.IsChairman)
            {
                int index = WindowsApi.GetScreenIndex(new WindowInteropHelper(this).Handle);
                String icon = "pack://application:,,,/Res/MeetingIcon/warning_28.png";
                MessageWindow.ShowOnWindow(this, icon, Strings.OnlyChairmanCouldRecord, 3);
                return;
            }

            // While recording, a click asks to confirm the stop instead of opening the menu.
            if (ViewModel.RecordOn)
            {
                Window activeWindow = App.GetActiveWindow();
                if (activeWindow is ParticipantsFloatWindow)
                {
                    activeWindow = null;
                }
                if (JMMessageBox.Show(activeWindow,
                    Strings.SureToStopRecord, null, MessageBoxButton.OKCancel, Strings.StopRecord) == MessageBoxResult.OK)
                {
                    _meeting.StopRecord();
                }
                return;
            }
            // Opened before the horizontal offset is computed, so the menu can be centred over
            // RecordBtn from its measured width.
            ContextMenu contextMenu = JCContextMenu.CreateRecordContextMenu(RecordMenu_ItemClick, "ContextMenuBottomArrow");
            contextMenu.PlacementTarget = sender as JCButton;
            contextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Top;
            contextMenu.VerticalOffset = 4;
            contextMenu.Closed += Menu_Closed;
            contextMenu.IsOpen = true;
            contextMenu.HorizontalOffset = (RecordBtn.ActualWidth - contextMenu.ActualWidth) / 2;
            _menu = contextMenu;
        }
        private void RecordMenu_ItemClick(object sender, RoutedEventArgs e)
        {
            string type = (sender as MenuItem).Header as string;
            // The audio-only item passes true; every other item passes false.
            _meeting.StartRecord(type == Strings.RecordMeetingAudio);
        }
        private void btnMore_Click(object sender, RoutedEventArgs e)
        {
            if ((_menu != null) && _menu.PlacementTarget == sender)
            {
                _menu.Closed -= moreMenu_Closed;
            }
            JCButton btn = sender as JCButton;
            btn.IsSelected = true;
            ShowMenu(btn, btn.Tag.ToString());
        }

        /// <summary>
        /// Dispatches on the clicked item's header text, so header strings must match the Strings
        /// values exactly.
        /// </summary>
        private void MoreMenu_ItemClick(object sender, RoutedEventArgs e)
        {
            string type = (sender as MenuItem).Header as string;
            if (type == Strings.ShareScreen)
            {
                if (_meeting.IsSceenSharing)
                {
                    return;
                }
                ScreenListWindow w = GetScreenListWindow();
                if (w == null)
                {
                    w = new ScreenListWindow();
                    w.Owner = this;
                    w.Show();
                    w.StartShareAction += StartShareAction;
                }
                else
                {
                    w.Activate();
                }
            }
            else if (type == Strings.Settings)
            {
                _meeting.ShowSettingWindow();
            }
            else if (type == Strings.LockMeeting)
            {
                // Locking asks for confirmation first, while unlocking below calls ConfEngine.Lock
                // at once.
                Window activeWindow = App.GetActiveWindow();
                if (activeWindow is ParticipantsFloatWindow)
                {
                    activeWindow = null;
                }
                if (JMMessageBox.Show(activeWindow, Strings.LockMeetingDescription) == MessageBoxResult.OK)
                {
                    _meeting.ConfEngine.Lock();
                }
            }
            else if (type == Strings.UnlockMeeting)
            {
                _meeting.ConfEngine.Lock();
            }
            else if (type == Strings.RaiseHand)
            {
                // Raise and lower send a one-item list with this user's id, using true to raise
                // and false to lower.
                string userId = _meeting.ConfInfo.SelfParticipant.UserId;
                _meeting.ConfEngine.handUpParticipant(new List<String>() { userId }, true);
            }
            else if (type == Strings.LowerHand)
            {
                string userId = _meeting.ConfInfo.SelfParticipant.UserId;
                _meeting.ConfEngine.handUpParticipant(new List<String>() { userId }, false);
            }
        }
        /// <summary>
        /// Returns the first ScreenListWindow owned by this window, or null.
        /// </summary>
        private ScreenListWindow GetScreenListWindow()
        {
            ScreenListWindow w = null;
            foreach (Window item in this.OwnedWindows)
            {
                if (item is ScreenListWindow)
                {
                    w = item as ScreenListWindow;
                    break;
                }
            }
            return w;
        }

        /// <summary>
        /// Checks the sharing state again, since it may have changed while the list was open. A
        /// whiteboard creates a board; other types share a screen or window, and Desktop type marks
        /// a whole display.
        /// </summary>
        private void StartShareAction(ScreenListWindow.ShareType type, String screenId, int displayIndex)
        {
            if (_meeting.IsSceenSharing)
            {
                return;
            }
            if (type == ScreenListWindow.ShareType.Whiteboard)
            {
                _meeting.CreateWhiteboardAndStartShare();
            }
            else
            {
                _meeting.StartScreenShare(screenId, type == ScreenListWindow.ShareType.Desktop, displayIndex);
            }
        }

        private void btnEnd_Click(object sender, RoutedEventArgs e)
        {
            // Goes through OnClosing, so the leave/end prompts still apply.
            this.Close();
        }
        private void ShowStatisticsWindow(object sender, MouseButtonEventArgs e)
        {
            _meeting.ShowStatisticsWindow();
        }
        private void imMsgBubble_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ShowChatRoom(null);
        }
        #region JMMeetingEvent
        /// <summary>
        /// On success a waiting meeting only gets the waiting layout, and DoWhenJoined runs later
        /// from MeetingStateChaned; any other state goes straight to DoWhenJoined.
        /// </summary>
        public void JoinEvent(bool result, int reason)
        {
            if (result)
            {
                if (_meeting.State == JMMeetingState.Waiting)
                {
                    this.UpdateLayoutIfMeetingStateChanged();
                }
                else
                {
                    DoWhenJoined();
                }
            }
            else
            {
                // A failure builds "join failed, " plus a reason text. Codes without a match show
                // the ErrorCodeFormat text with the number.
                string info = Strings.JoinFailed + ", ";
                string reasonStr = String.Format(Strings.ErrorCodeFormat, reason);
                if (reason == 14)
                {
                    reasonStr = Strings.JoinFailedAndMeetingIdNotFoundDescription;
                }
                else if (reason == 10)
                {
                    reasonStr = Strings.JoinFailedAndMeetingLockedDescription;
                }
                else if (reason == 2)
                {
                    reasonStr = Strings.JoinFailedAndNetworkErrorDescription;
                }
                else if (reason == 9)
                {
                    // Code 9 opens one password prompt, shown with an error when the presetting
                    // already held a password, and hides this window instead of closing it.
                    if (_inputPasswordWindow == null)
                    {
                        _inputPasswordWindow = InputMessageWindow.GetInputWindow(this, Strings.Get("STRING_MeetingPassword"), null, MessageBoxButton.OKCancel, null, true);

                        if (!String.IsNullOrEmpty(_meeting.Presetting.Password))
                        {
                            _inputPasswordWindow.ShowInCorrectMessage("STRING_PassowrdError");
                        }

                        // Cancel closes this window, which OnClosing turns into a leave because
                        // the meeting is not joined. A password that passes CheckMeetingPassword
                        // triggers a rejoin; any other input does nothing here.
                        _inputPasswordWindow.BtnClick += delegate (string message)
                        {
                            if (message == Strings.Cancel)
                            {
                                this.Close();
                            }
                            else
                            {
                                if (CheckUtil.CheckMeetingPassword(message))
                                {
                                    JMMeetingManager.Shared.RejoinMeeting(_meeting, message);
                                }
                            }
                        };
                        // Clears the field on close, so a later failure can open a new prompt.
                        _inputPasswordWindow.Closed += delegate (object o, EventArgs e)
                        {
                            _inputPasswordWindow = null;
                        };
                        _inputPasswordWindow.Show();
                    }
                    Hide();
                    return;
                }
                else if (reason == 8)
                {
                    reasonStr = Strings.JoinFailedAndCapacityLimitDescription;
                }
                else if (reason == 19)
                {
                    // Code 19 marks the account as not verified and shows a fixed message without
                    // the join-failed prefix.
                    JCAccountManager.Shared.IsVerified = false;
                    info = "";
                    reasonStr = "您尚未完成实名认证，请登录手机端 App 完成实名认证后才能使用示例云会议服务";
                }
                else if (reason == 2508)
                {
                    reasonStr = "会议号码已存在，您无法开启该会议";
                }
                ShowAlertAndCloseWindow(info + reasonStr);
            }
        }
        /// <summary>
        /// Only the waiting-to-joined change is handled here; joining and leaving are handled in
        /// JoinEvent and LeaveEvent.
        /// </summary>
        public void MeetingStateChaned(JMMeetingState preState, JMMeetingState curState)
        {
            if (preState == JMMeetingState.Waiting && curState == JMMeetingState.Joined)
            {
                DoWhenJoined();
            }
        }
        /// <summary>
        /// Always tears down the views and windows first. An ended meeting shows a reason message
        /// and then closes without a prompt.
        /// </summary>
        public void LeaveEvent(int reason)
        {
            DoWhenLeaved();
            if (_meeting.State == JMMeetingState.Ended)
            {
                String content = "";
                if (reason == 7)
                {
                    content = Strings.MeetingEnded;
                }
                else if (reason == 5)
                {
                    content = Strings.MeetingEndedAndReasonNetworkError;
                }
                else if (reason == 4)
                {
                    content = Strings.MeetingEndedAndReasonRemoved;
                }
                else
                {
                    content = string.Format(Strings.MeetingEndedAndErrorCodeFormat, reason);
                }
                ShowAlertAndCloseWindow(content);
            }
            else
            {
                // For a leave that did not end the meeting, only a visible window is closed, and
                // without a prompt; a hidden window stays open.
                if (this.IsVisible)
                {
                    _closeWindowWithoutAlert = true;
                    this.Close();
                }
            }
        }
        /// <summary>
        /// Participant changes go to the video and side views, and to the share float window only
        /// while it exists.
        /// </summary>
        public void ParticipantJoinEvent(JCSDK.JCConference.JCConferenceParticipant p)
        {
            meetingVideoLayoutView.ParticipantJoinEvent(p);
            rightSideView.ParticipantJoinEvent(p);
            if (_shareFloatWindow != null)
            {
                _shareFloatWindow.ParticipantJoinEvent(p);
            }
        }
        public void ParticipantLeaveEvent(JCSDK.JCConference.JCConferenceParticipant p)
        {
            meetingVideoLayoutView.ParticipantLeaveEvent(p);
            rightSideView.ParticipantLeaveEvent(p);
            if (_shareFloatWindow != null)
            {
                _shareFloatWindow.ParticipantLeaveEvent(p);
            }
        }
        public void ParticipantUpdateEvent(JCSDK.JCConference.JCConferenceParticipant p, JCSDK.JCConference.JCConferenceParticipantChangedParam changedParam)
        {
            meetingVideoLayoutView.ParticipantUpdateEvent(p, changedParam);
            rightSideView.ParticipantUpdateEvent(p, changedParam);
            if (_shareFloatWindow != null)
            {
                _shareFloatWindow.ParticipantUpdateEvent(p, changedParam);
            }
        }
        public void ParticipantVolumeChangedEvent(List<JCSDK.JCConference.JCConferenceParticipant> memberList)
        {
            meetingVideoLayoutView.ParticipantVolumeChangedEvent(memberList);
            rightSideView.ParticipantVolumeChangedEvent(memberList);

            // The share float window gets just the id of the loudest speaker, not the whole list.
            if (_shareFloatWindow != null)
            {
                _shareFloatWindow.UpdateSpeaking(this._meeting.MaxVolumeUserId);
            }
        }
        public void CommandReceivedEvent(JCSDK.JCConference.JCConferenceCommandInfo commandInfo)
        {
            // A lock command updates the view model from the conference info.
            if (commandInfo.Type == JCSDK.JCConference.JCConferenceCommandInfoType.JCConferenceCommandInfoTypeChairmanLock)
            {
                ViewModel.MeetingLock = _meeting.ConfInfo.Lock;
            }
            else if (commandInfo.Type == JCSDK.JCConference.JCConferenceCommandInfoType.JCConferenceCommandInfoTypeScreenShareStart)
            {
                // When a share starts, any open screen list window is closed. If this user is
                // sharing, full screen is left first so the container goes back, and then
                // minimizing opens the share float window.
                ScreenListWindow w = GetScreenListWindow();
                if (w != null)
                {
                    w.Close();
                }
                if (_meeting.ShareScreenByMyself)
                {
                    if (_isFullScreen)
                    {
                        FullScreen(false);
                    }
                    this.WindowState = WindowState.Minimized;
                }
            }
            // Every command, including those above, is also passed to both views.
            meetingVideoLayoutView.CommandReceivedEvent(commandInfo);
            rightSideView.CommandReceivedEvent(commandInfo);
        }
        public void MessageReceivedEvent(string type, string content, string fromUserId)
        {
        }
        public void SendChatInfoEvent(int operationId, bool succ, JCSDK.JCConference.JCConferenceReason reason)
        {
        }
        /// <summary>
        /// The bubble appears only while the chat panel is closed. It shows the last entry in
        /// ImMsgDataSource, so the new message must already be in that list, and it hides itself
        /// through DismissAction.
        /// </summary>
        public void ChatInfoReceivedEvent(String content, string fromUserId, bool publicOrPrivateChat)
        {
            // 视频态收到 且
            if (!this.ViewModel.ChatRoomOn)
            {
                this.imMsgBubble.Visibility = Visibility.Visible;
                this.imMsgBubble.ShowMeetingImMsgModel(this._meeting.ImMsgDataSource.Last(), delay: 5);
                this.imMsgBubble.DismissAction = (JMMeetingImMsgBubbleView sender) =>
                {
                    this.imMsgBubble.Visibility = Visibility.Hidden;
                };
            }

            // The side view gets every message, whether or not the bubble was shown.
            rightSideView.ChatInfoReceivedEvent(content, fromUserId, publicOrPrivateChat);
        }
        #endregion

        /// <summary>
        /// Only a left double-click while joined toggles full screen.
        /// </summary>
        private void Window_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton != MouseButton.Left)
            {
                return;
            }
            if (_meeting.State != JMMeetingState.Joined)
            {
                return;
            }
            // Positions are measured relative to each element, with strict bounds, so a click on
            // the bottom buttons or outside the video area does not toggle.
            System.Windows.Point point = e.GetPosition(bottomBtnContainer);
            if (point.X > 0 && point.X < bottomBtnContainer.ActualWidth
                && point.Y > 0 && point.Y < bottomBtnContainer.ActualHeight)
            {
                return; // 点击悬浮按钮
            }
            // 避免点击按钮触发全屏
            System.Windows.Point pos = e.GetPosition(videoContainer);
            Console.WriteLine("Window_MouseDoubleClick Point" + pos);
            if (pos.X > 0 && pos.X < videoContainer.ActualWidth
                && pos.Y > 0 && pos.Y < videoContainer.ActualHeight)
            {
                FullScreen(!_isFullScreen);
            }
        }
        /// <summary>
        /// Any mouse move resets the idle count and, if the controls were hidden, shows them and
        /// the cursor again in both windows.
        /// </summary>
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            _hideButtonSecond = 0;
            if (bottomBtnContainer.Visibility != Visibility.Visible)
            {
                bottomBtnContainer.Visibility = Visibility.Visible;
                this.Cursor = Cursors.Arrow;
                if (_isFullScreen && _fullScreenWindow != null)
                {
                    _fullScreenWindow.Cursor = Cursors.Arrow;
                }
            }
        }
        /// <summary>
        /// Handles the small toggle in MoreButtonStyle, whose Tag comes from the host button.
        /// Handled stops the click from bubbling up to the host button.
        /// </summary>
        private void moreBtnInBtn_Click(object sender, RoutedEventArgs e)
        {
            if ((_menu != null) && _menu.PlacementTarget == sender)
            {
                _menu.Closed -= moreMenu_Closed;
            }

            ToggleButton btn = sender as ToggleButton;
            btn.IsChecked = true;
            ShowMenu(btn, btn.Tag.ToString());
            e.Handled = true;
        }
        /// <summary>
        /// The tag is compared with localized strings. A tag that matches none still opens an empty
        /// ContextMenu with the arrow style above the element.
        /// </summary>
        private void ShowMenu(FrameworkElement element, String tag)
        {
            ContextMenu contextMenu = new ContextMenu();
            if (tag == Strings.Get("STRING_Microphone"))
            {
                contextMenu = Items.GetContextMenu(AudioSettingItems.GetAudioDeviceSettingItems(_meeting));
            }
            else if (tag == Strings.Get("STRING_Camera"))
            {
                contextMenu = Items.GetContextMenu(VideoSettingItems.GetVideoDeviceSettingItems(_meeting));
            }
            else if (tag == Strings.Get("STRING_Safe"))
            {
                var items = MeetingSettingItems.GetSafeSettingsList(_meeting);
                items.Add(MeetingSettingItems.GetFeedbackItem(_meeting));
                contextMenu = Items.GetContextMenu(items);
            }
            else if (tag == Strings.Invite)
            {
                String inviteIconPath = "pack://application:,,,/Res/MeetingIcon/invite-40.png";
                JCMenuItem inviteItem = Items.GetNormalIconItem("STRING_Invite", true, inviteIconPath, delegate (object o, RoutedEventArgs e1)
                {
                    ScheduleMeetingInviteWindow.ShowWindow(_meeting);
                });
                contextMenu = Items.GetContextMenu(new List<JCMenuItem>() { inviteItem });
            }
            else if (tag == Strings.Get("STRING_More"))
            {
                String settingIconPath = "pack://application:,,,/Res/MeetingIcon/settings_24.png";
                JCMenuItem inviteItem = Items.GetNormalIconItem("STRING_Settings", true, settingIconPath, delegate (object o, RoutedEventArgs e1)
                {
                    JMSetting.ShowSettingWindow(this);
                });
                contextMenu = Items.GetContextMenu(new List<JCMenuItem>() { inviteItem });
            }
            contextMenu.Style = Application.Current.FindResource("ContextMenuBottomArrow") as Style;
            contextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Top;
            contextMenu.PlacementTarget = element;
            contextMenu.IsOpen = true;
            // moreMenu_Closed resets the button state when the menu closes.
            contextMenu.Closed += moreMenu_Closed;
            _menu = contextMenu;
        }
        /// <summary>
        /// Unselects whichever kind of control the menu was placed on. _menu stays set, but the
        /// idle counter checks IsVisible, so a closed menu no longer stops the controls from
        /// hiding.
        /// </summary>
        private void moreMenu_Closed(object sender, RoutedEventArgs e)
        {
            ContextMenu contextMenu = sender as ContextMenu;

            if (contextMenu.PlacementTarget is ToggleButton)
            {
                (contextMenu.PlacementTarget as ToggleButton).IsChecked = false;
            }
            else if (contextMenu.PlacementTarget is JCButton)
            {
                (contextMenu.PlacementTarget as JCButton).IsSelected = false;
            }
        }
    }
}
