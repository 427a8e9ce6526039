/*
 * Runs one meeting session from start to teardown. CreateConf starts or joins through the shared
 * JCConfManager conference and subscribes to its events in AddDelegate, and the join callback then
 * builds the UI through LoadConfUI and InitDevice. Toolbar handlers switch camera, microphone and
 * speaker on the shared JCManager media device and store the outcome in ConferenceDataContext
 * flags, which the USB watcher and the device dialog also read. Sharing runs through
 * StartScreenShare. Every exit path ends in LeaveConf(bool), and _closeWindowWithoutNotify lets a
 * later Close skip the leave prompt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using PelleLin.Src.CustomControls;
using SelmeVex.Src.CustomControls;
using Whiteboard = SelmeVex.Src.Meeting.UI.Whiteboard;
using PelleLin.Src.Conference.ScreenShare;
using PelleLin.Src.RemoteDesktop;
using static JCSDK.JCConference;
using System.Windows.Media.Animation;
using PelleLin.Src.Conference.Statistics;
using PelleLin.Src.Conference.Participant;
using PelleLin.Src.Conference.Doodle;
using SelmeVex;
using System.Windows.Threading;
using Zenvato.Zmf;
using SelmeVex.Properties;
using SelmeVex.Utils;
using Clipboard = System.Windows.Clipboard;
using Message = JCSDK.JCConference.JCMessage;
using Newtonsoft.Json.Linq;
using System.Threading;
using static JCSDK.JCMediaDevice;
using static SelmeVex.Utils.WindowsApi;
using MahApps.Metro.Controls;

using System.Management;
using SelmeVex.Src.Conference.Doodle;
using Zenvato.Mtc;
using System.Xml.Linq;

namespace PelleLin.Src.Conference.Main
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class ConferenceWindow : MetroWindow
    {
        /// <summary>
        /// True while the pointer is over the bottom toolbar; MouseDontMoveTimer_Tick checks it and
        /// leaves the toolbar open so it does not collapse under the cursor.
        /// </summary>
        private bool _topButtonStopUp = false;

        /// <summary>
        /// Borderless maximized window that temporarily hosts mainGrid in full-screen mode; null
        /// whenever full screen is off, and LeaveConf closes it if it is still open.
        /// </summary>
        private Window _fullScreenWindow = null; 
        /// <summary>
        /// When set, OnClosing returns at once without prompting or leaving, so it must be set only
        /// after LeaveConf has already run; otherwise the conference would never be left.
        /// </summary>
        private bool _closeWindowWithoutNotify = false;
        /// <summary>
        /// One-shot timer for the single retry CreateConf makes after a failed start or join; it
        /// nulls itself inside its own Tick.
        /// </summary>
        DispatcherTimer mJoinRetryTimer = null;
        /// <summary>
        /// Meeting number copied from ConferenceInfo once the join succeeds.
        /// </summary>
        private string _confNumber;

        /// <summary>
        /// Hides the gdWarning banner after a delay; ShowWarning replaces it on every call so only
        /// the newest message controls the hide time.
        /// </summary>
        DispatcherTimer _warningTimer = null;
        /// <summary>
        /// Delay in seconds used for warning banners, for the join retry and for the failure
        /// message shown before closing.
        /// </summary>
        const int _delayTime3 = 3;

        //Watcher on USB
        ManagementEventWatcher _insertWatcher = null;
        /// <summary>
        /// Paired with the insert watcher: both poll WMI for USB hub creation and deletion, are
        /// created once in AddDeviceWatcher and are stopped and nulled in RemoveDeviceWatcher when
        /// the meeting is left.
        /// </summary>
        ManagementEventWatcher _removeWatcher = null;

        //屏幕录制 
        ScreenShareDoodleWindow _screenShareDoodleWindow = null;
        /// <summary>
        /// Singleton control window shown while this user shares; its Closed event is the single
        /// trigger for share teardown in ScreenShareMenuWindowClosed.
        /// </summary>
        ScreenShareMenuWindow _screenShareMenuWindow = null;
        /// <summary>
        /// Holds the Closed handler so it is attached to the menu window only once and can be
        /// detached with the same delegate instance.
        /// </summary>
        EventHandler _screenShareMenuWindowClosedEvent = null;
        /// <summary>
        /// Handle of the window being shared in window-share mode, parsed from the capture id in
        /// StartWindowShare.
        /// </summary>
        IntPtr _hWnd = IntPtr.Zero;
        /// <summary>
        /// Last screen rectangle seen for the shared window; the polling timer compares each new
        /// rectangle with it to detect moves and resizes.
        /// </summary>
        RECT _wndRect;
        /// <summary>
        /// 100 ms polling timer that follows the shared window and pauses or restarts capture;
        /// stopped and nulled on teardown.
        /// </summary>
        DispatcherTimer _hWndTimer = null;
        /// <summary>
        /// True while desktop capture of the shared window's region is running, so the timer stops
        /// capture only once per move and restarts it only when stopped.
        /// </summary>
        bool _wndCaptureStart = false;
        /// <summary>
        /// Number of consecutive ticks in which the shared window kept the same rectangle; capture
        /// restarts when it reaches 3.
        /// </summary>
        int _equalsCount = 0;
        private MediaDeviceWindow _mediaDeviceWindow;
        StatisticsControl mStatisticsControl = null;
        /// <summary>
        /// Resolution cap passed to CreateConf and sent to the server under the "MaxResolution"
        /// info key; 0 is the default.
        /// </summary>
        public int MaxResolution { get; private set; }
        /// <summary>
        /// Set by PelleLin.JCMeetingManager for a meeting it started: onConferenceJoin then reports
        /// the outcome on its messenger (StartMeetingCallback with the number, or
        /// StartMeetingFailCallback).
        /// </summary>
        public bool SendMessengerWhenStartMeeting { get; set; }
        /// <summary>
        /// Device ids chosen before joining; InitDevice reads them after the join succeeds, and an
        /// empty id leaves that device off.
        /// </summary>
        public string InitCameraId { get; set; }
        public string InitSpeakerId { get; set; }
        public string InitMicrophoneId { get; set; }

        /// <summary>
        /// Idle timer: it fires every 2 seconds, and BottomButtonUp restarts it on each mouse move,
        /// so the toolbar hides only after 2 seconds without movement.
        /// </summary>
        private DispatcherTimer _mouseDontMoveTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(2) };

        #region 构造
        /// <summary>
        /// Sets up the window while the join is pending: the joining overlay stays visible until
        /// onConferenceJoin calls LoadConfUI.
        /// </summary>
        public ConferenceWindow()
        {
            InitializeComponent();
            
            Icon = AppDefine.AppIcon;

            // Size is 80 percent of the work area, capped at 1500 by 836; for a 1920 by 1040 work
            // area that gives min(1536, 1500) = 1500 wide and min(832, 836) = 832 high.
            Rect rcWorkArea = SystemParameters.WorkArea;
            Width = Math.Min(rcWorkArea.Width * 0.8, 1500);
            Height = Math.Min(rcWorkArea.Height * 0.8, 836);
            DataContext = new ConferenceDataContext();
            gdConfJoining.Visibility = Visibility.Visible;
            // USB watching starts at once so the camera list stays current while the join is still
            // pending.
            AddDeviceWatcher();
            // Camera enumeration runs on a background thread so the window can appear without
            // waiting; CameraDevices is filled when it finishes and is read later by the video
            // toggle.
            new Thread(() =>
            {
                JCManager.Shared().CameraDevices = JCManager.Shared().MediaDevice.cameraDevices;
            }).Start();
            WindowCloseButtonStyle = (Style)this.Resources["StyleBtnWindowClose"];
            WindowMaxButtonStyle = (Style)this.Resources["StyleBtnScreenMaxSwitch"];
            WindowMinButtonStyle = (Style)this.Resources["StyleBtnWindowMin"];

            // The application's main window is hidden while this window is loaded and shown again
            // when it unloads, so only one of the two is visible at a time.
            Loaded += (o, e) =>
            {
                System.Windows.Application.Current.MainWindow.Visibility = Visibility.Hidden;
            };
            Unloaded += (o, e) =>
            {
                System.Windows.Application.Current.MainWindow.Visibility = Visibility.Visible;
            };
            
            // The toolbar starts collapsed; BottomButtonUp animates it open to 58 when the mouse
            // moves.
            BottomToolBar.Height = 0;

            _mouseDontMoveTimer.Tick += MouseDontMoveTimer_Tick;
            _mouseDontMoveTimer.Start();
            Closed += (o, e) =>
            {
                _mouseDontMoveTimer.Stop();
                if (mJoinRetryTimer != null)
                {
                    mJoinRetryTimer.Stop();
                    mJoinRetryTimer = null;
                }
            };
        }

        /// <summary>
        /// Runs after 2 seconds with no mouse movement: it shrinks the toolbar to height 0, fades
        /// the top buttons out over 100 ms and closes the lock popup, unless the pointer rests on
        /// the toolbar.
        /// </summary>
        void MouseDontMoveTimer_Tick(object sender, EventArgs e)
        {
            if (!_topButtonStopUp)
            {
                DoubleAnimation _doubleAnimationBottom = new DoubleAnimation
                {
                    To = 0,
                    Duration = TimeSpan.FromMilliseconds(100)
                };

                DoubleAnimation _doubleAnimationTop = new DoubleAnimation
                {
                    To = 0,
                    Duration = TimeSpan.FromMilliseconds(100)
                };

                BottomToolBar.BeginAnimation(HeightProperty, _doubleAnimationBottom);
                videoButton.BeginAnimation(OpacityProperty, _doubleAnimationTop);
                popup.IsOpen = false;
            }
        }

        #endregion

        /// <summary>
        /// 当前会议UI界面(如果已经打开)
        /// </summary>
        /// <returns></returns>
        public static ConferenceWindow CurrentWindow()
        {
            // Scans every open application window and returns the first ConferenceWindow, or null
            // when no meeting window is open.
            ConferenceWindow confWindow = null;
            foreach (Window window in System.Windows.Application.Current.Windows)
            {
                if (window is ConferenceWindow)
                {
                    confWindow = window as ConferenceWindow;
                    break;
                }
            }

            return confWindow;
        }

        /// <summary>
        /// Typed view of DataContext; null if DataContext was replaced by something other than a
        /// ConferenceDataContext.
        /// </summary>
        public ConferenceDataContext ViewModel
        {
            get
            {
                return DataContext as ConferenceDataContext;
            }
        }

        /// <summary>
        /// Decides how a close request ends the meeting: with no conference info it simply leaves;
        /// when joined it asks through a modal box; in any other state, such as still joining, it
        /// leaves without asking.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (_closeWindowWithoutNotify)
            {
                return;
            }
            if (JCConfManager.Shared.Conference.ConferenceInfo == null)
            {
                LeaveConf(false);
                return;
            }
            if (JCConfManager.Shared.Conference.State == JCConferenceState.Joined)
            {
                // The box gets the chairman flag, and the callback picks End (stop for everyone),
                // Leave, or cancels the close. Setting e.Cancel inside the callback works only
                // because ShowDialog is modal and returns before OnClosing does.
                ConfCloseMessageBox closeBox = new ConfCloseMessageBox(SelfIsChairman());
                closeBox.ButtonAction += (buttonType) =>
                {
                    if (buttonType == ConfCloseMessageBox.ButtonType.Stop)
                    {
                        LeaveConf(true);
                    }
                    else if (buttonType == ConfCloseMessageBox.ButtonType.Leave)
                    {
                        LeaveConf(false);
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                };
                closeBox.ShowDialog(this);
                return;
            }
            Zenvato.Mtc.MtcUtil.Mtc_AnyLogInfoStr("ConfWindow", "OnClosing State joining");
            LeaveConf(false);
        }

        /// <summary>
        /// Sends a raise or lower request for the local user only; the toggle's checked state after
        /// the click becomes the requested state.
        /// </summary>
        public void HandUp_Click(object sender, RoutedEventArgs e)
        {
            List<string> userIds = new List<string> { JCManager.Shared().Client.userId };
            JCConfManager.Shared.Conference.handUpParticipant(userIds, ((ToggleButton)sender).IsChecked == true);
        }

        /// <summary>
        /// Closes any open share control window and whiteboard so that no sharing UI outlives the
        /// meeting.
        /// </summary>
        public void CloseOtherWindowIfExist()
        {
            foreach (Window window in System.Windows.Application.Current.Windows)
            {
                if (window is ScreenShareMenuWindow)
                {
                    window.Close();
                }
                if (window is Whiteboard)
                {
                    window.Close();
                }
            }
        }
        #region 操作会议：创建\加入\离开
        /// <summary>
        /// 创建会议
        /// </summary>
        /// <param name="confNum"></param>
        /// <param name="password"></param>
        /// <param name="name"></param>
        /// <param name="invite">是否开启邀请</param>
        public void CreateConf(string confNum, string password, string name, bool invite, int capacity = 64, int maxResolution = 0)
        {
            // Paired with SleepCtr(false) in onConferenceLeave.
            WinSleepCtr.SleepCtr(true);
            MaxResolution = maxResolution;
            string confId = "0";
            confId = confNum;

            #region 设置Info

            // Builds the start or join parameters: MaxSender is sent only when FullDuplexCount
            // differs from 16, an empty password is replaced by DefaultPassword, and the display
            // name is sent only when it is non-empty.
            Dictionary<string, string> info = new Dictionary<string, string>();
            int maxSender = JCManager.Shared().FullDuplexCount;
            if (maxSender != 16)
            {
                info.Add("MaxSender", maxSender.ToString());
            }
            info.Add("MaxResolution", maxResolution.ToString());
            info.Add("VideoSquare", "1");
            if (invite)
            {
                string confExpand = JCConfManager.Shared.ConfInviteToString(true);
                info.Add("ConfExpand", confExpand);
            }
            if (string.IsNullOrEmpty(password))
            {
                info.Add("Password", JCConfManager.Shared.DefaultPassword);
            }
            else
            {
                info.Add("Password", password);
            }
            if (!string.IsNullOrEmpty(name))
            {
                info.Add("ParticipantDisplayName", name);
            }
            info.Add("Capacity", capacity.ToString());
#endregion

            // Default input and output are set on the media device before the start or join, so
            // the engine opens with the preferred devices.
            JCManager.Shared().MediaDevice.defaultInput = JCManager.Shared().DefaultInput();
            JCManager.Shared().MediaDevice.defaultOutput = JCManager.Shared().DefaultOutput();

            // A conference id of "0" starts a new meeting; any other id joins an existing one.
            bool ret = false;
            if (confId == "0")
            {
                //开启会议
                ret = JCConfManager.Shared.Conference.Start(confId, true, info);
            }
            else
            {
                //加入会议
                ret = JCConfManager.Shared.Conference.Join(confId, true, info);
            }
            

            // A true return only means the request was sent. The result arrives later through
            // onConferenceJoin, which is why the events are subscribed here.
            if (ret)
            {
                AddDelegate();
            }
            else
            {
                // On failure one retry is made after 3 seconds, always with Join; a second failure
                // shows JoinFailed and closes the window 3 seconds later. Any earlier retry timer
                // is stopped first so only one retry is ever pending.
                if (mJoinRetryTimer != null)
                {
                    mJoinRetryTimer.Stop();
                    mJoinRetryTimer = null;
                }
                mJoinRetryTimer = new DispatcherTimer();
                mJoinRetryTimer.Interval = TimeSpan.FromSeconds(_delayTime3);
                mJoinRetryTimer.Tick += (s, ee) =>
                {
                    mJoinRetryTimer.Stop();
                    mJoinRetryTimer = null;

                    ret = JCConfManager.Shared.Conference.Join(confId, true, info);
                    if (ret)
                    {
                        AddDelegate();
                    }
                    else
                    {
                         ShowInfoAndCloseWindow(Strings.JoinFailed, _delayTime3);
                    }
                };
                mJoinRetryTimer.Start();
            }
        }

        /// <summary>
        /// Applies the devices chosen before joining. For the camera the device is selected first
        /// and video is then toggled on. For the microphone audio is toggled on first, so the
        /// default input is started, and the chosen input then replaces it. The speaker always
        /// starts on the default output, and IsVolumeOn records whether that worked (false when
        /// there is no output).
        /// </summary>
        void InitDevice()
        {
            //1 camera
            if (!string.IsNullOrEmpty(InitCameraId))
            {
                DeviceSelectChanged(DeviceType.Camera, InitCameraId);
                btnSelfVideoControl_Click(null, null);
            }

            //Input 
            if (!string.IsNullOrEmpty(InitMicrophoneId))
            {
                btnSelfAudioControl_Click(null, null);
                DeviceSelectChanged(DeviceType.Intput, InitMicrophoneId);
            }
            //Output
            bool ret = false;
            JCMediaDeviceOutput curOutput = JCManager.Shared().DefaultOutput();
            if (curOutput != null)
            {
                ret = JCManager.Shared().MediaDevice.startOutput(curOutput);
            }

            ViewModel.IsVolumeOn = ret;
        }
        /// <summary>
        /// 离开会议
        /// </summary>
        public void LeaveConf()
        {
            // The flag is set after leaving and before Close, so OnClosing does not prompt or
            // leave a second time.
            LeaveConf(false);
            _closeWindowWithoutNotify = true;
            Close();
        }

        /// <summary>
        /// Closes all owned dialogs, then waits 0.1 s before showing the message and closing. The
        /// message box is given the delay, and the window closes right after it returns.
        /// </summary>
        void ShowInfoAndCloseWindow(string info, int delay)
        {
            foreach (Window win in OwnedWindows)
            {
                win.Close();
            }
            DispatcherTimer timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(0.1);
            timer.Tick += (o, ee) =>
            {
                timer.Stop();
                JCMessageBox.Show(this, info, "", delay);
                this.Close();
            };
            timer.Start();
        }

        /// <summary>
        /// Runs once the join succeeds. It hides the joining overlay, starts the meeting clock,
        /// picks the podium content, loads video tiles and the member list, reopens an active
        /// whiteboard, and finally sets button visibility and starts the devices.
        /// </summary>
        void LoadConfUI()
        {
            gdConfJoining.Visibility = Visibility.Collapsed;
            ViewModel.LoadConfInfo();
            ViewModel.StartDurationTime();
            var shareUserId = JCConfManager.Shared.Conference.ConferenceInfo.ScreenUserId;
            if (!string.IsNullOrEmpty(shareUserId))
            {
                // A share owned by this user but with no local ShareScreenId has no capture
                // running in this window, so it is switched off and the normal video grid is
                // shown; a share by anyone else is displayed.
                if (IsSelf(shareUserId) && string.IsNullOrEmpty(ViewModel.ShareScreenId))
                {
                    GridPodiumShow(ShowType.Conference);
                    JCConfManager.Shared.Conference.EnableScreenShare(false, null, null);
                }
                else
                {
                    GridPodiumShow(ShowType.ScreenShare);
                }
            }
            else
            {
                GridPodiumShow(ShowType.Conference);
            }
            ucGridVideo.LoadParticipant();
            ucGridVideo.ParentWindow = this;

            //初始化界面
            gdMemberList.Visibility = Visibility.Visible;
            ucParticipantList.ParentWindow = this;
            ucParticipantList.Load();

            // An active whiteboard opens its own window, and the drawing cache is requested so
            // that strokes made before this user joined are replayed.
            if (JCConfManager.Shared.DoodlePresenter.CheckDoodelState() == DoodleState.Start)
            {
                GridPodiumShow(ShowType.Doodle);
                JCConfManager.Shared.DoodlePresenter.RequestDoodleCacheWhenJoinOk();
            }

            UpdateMediaHandleButton();
            InitDevice();
           
            ucParticipantList.UpdateHandUpManageButton();
        }

        /// <summary>
        /// Clears meeting UI and media after leaving; called from LeaveConf.
        /// </summary>
        void ResetUI()
        {
            JCManager.Shared().MediaDevice.stopAudio();
            //加入会议失败不执行StopDurationTime,导致异常
            ViewModel.StopDurationTime();
            ucParticipantList.Clear();
            ucGridVideo.ClearParticipant();
            managerHandUpView.Destroy();
            ucScreenShare.ClearScreenShare();
            if (_warningTimer != null)
            {
                _warningTimer.Stop();
                _warningTimer = null;
            }
        }

        enum ShowType { Conference, Doodle, ScreenShare }

        /// <summary>
        /// 会议窗口显示内容
        /// </summary>
        /// <param name="value"></param>
        void GridPodiumShow(ShowType value)
        {
            switch (value)
            {
                case ShowType.Conference:
                    ucScreenShare.Visibility = Visibility.Hidden;
                    ucGridVideo.Visibility = Visibility.Visible;
                    break;
                case ShowType.Doodle:
                    if (false == Whiteboard.IsExist)
                    {
                        bool isDoodleOwner = JCConfManager.Shared.DoodlePresenter.SelfIsDoodleOwner();

                        var whiteboard = Whiteboard.sharedInstance();
                        whiteboard.Show();

                        // The control window is placed on the same screen as this window, and it
                        // is switched to receiver mode when someone else owns the whiteboard.
                        var controller = ScreenShareMenuWindow.sharedInstance();
                        controller.ScreenIndex = WindowsApi.GetScreenIndex(new WindowInteropHelper(this).Handle);
                        controller.Whiteboard = whiteboard;
                        if (!isDoodleOwner)
                        {
                            controller.SetReceiver();
                        }
                     
                        controller.Show();
                    }
                    break;

                case ShowType.ScreenShare:
                    ucScreenShare.Visibility = Visibility.Visible;
                    ucScreenShare.LoadScreenShare();
                    ucGridVideo.Visibility = Visibility.Hidden;
                    break;
            }
        }

        /// <summary>
        /// Matches the media buttons to the local participant's role. A Video participant gets all
        /// controls plus the mute image state; Audio loses video and sharing but keeps the audio
        /// control as it was; any other role loses all three and the right toolbar is forced
        /// visible. ConferenceInfo must be set, so this is only called after a join.
        /// </summary>
        void UpdateMediaHandleButton()
        {
            switch (SelfParticipantType())
            {
                case JCConferenceParticipantType.Video:
                    ViewModel.VideoControlVisibility = Visibility.Visible;
                    ViewModel.AudioControlVisibility = Visibility.Visible;
                    ViewModel.ScreenShareVisibility = Visibility.Visible;
                    JCConferenceParticipant self = JCConfManager.Shared.Conference.ConferenceInfo.SelfParticipant;
                    ViewModel.IsSelfPermitVideo = self.IsVideo;
                    ViewModel.IsSelfPermitAudio = self.IsAudio;
                    ViewModel.AudioControlBtnVisibility = self.IsMute ? Visibility.Hidden : Visibility.Visible;
                    ViewModel.ImageMuteVisibility = self.IsMute ? Visibility.Visible : Visibility.Hidden;

                    break;
                case JCConferenceParticipantType.Audio:
                    ViewModel.VideoControlVisibility = Visibility.Collapsed;
                    ViewModel.ScreenShareVisibility = Visibility.Collapsed;
                    break;
                default:
                    ViewModel.VideoControlVisibility = Visibility.Collapsed;
                    ViewModel.AudioControlVisibility = Visibility.Collapsed;
                    ViewModel.ScreenShareVisibility = Visibility.Collapsed;
                    spRightTool.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// Leaves the maximized borderless state and shows the member list again; ScreenToFull is
        /// the reverse.
        /// </summary>
        public void ScreenToNormal()
        {
            WindowState = WindowState.Normal;
            WindowStyle = System.Windows.WindowStyle.SingleBorderWindow;
            gdMemberList.Visibility = Visibility.Visible;
        }

        public void ScreenToFull()
        {
            this.WindowState = WindowState.Maximized;
            WindowStyle = System.Windows.WindowStyle.None;
            gdMemberList.Visibility = Visibility.Collapsed;
        }
        #endregion

        /// <summary>
        /// Shows the warning banner with the given text; a delay above 0 hides it after that many
        /// seconds, while 0 or less leaves it up until the next call replaces it.
        /// </summary>
        private void ShowWarning(string info, int delay)
        {
            gdWarning.Visibility = Visibility.Visible;
            waringLabel.Content = info;
            if (_warningTimer != null)
            {
                _warningTimer.Stop();
                _warningTimer = null;
            }
            if (delay > 0)
            {
                _warningTimer = new DispatcherTimer();
                _warningTimer.Interval = TimeSpan.FromSeconds(delay);
                _warningTimer.Tick += (s, ee) =>
                {
                    _warningTimer.Stop();
                    _warningTimer = null;
                    gdWarning.Visibility = Visibility.Collapsed;
                };
                _warningTimer.Start();
            }
        }

        #region 摄像头USB事件
        /// <summary>
        /// Creates the WMI watchers once. WITHIN 2 makes WMI poll every 2 seconds for USB hubs
        /// appearing or disappearing. An insert only refreshes the camera list.
        /// </summary>
        void AddDeviceWatcher()
        {
            if (_insertWatcher == null)
            {
                string queryInsert = "SELECT * FROM __InstanceCreationEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_USBHub'";
                WqlEventQuery insertQuery = new WqlEventQuery(queryInsert);
                _insertWatcher = new ManagementEventWatcher(insertQuery);
                _insertWatcher.EventArrived += (s, e) =>
                {
                    JCManager.Shared().CameraDevices = JCManager.Shared().MediaDevice.cameraDevices;
                };
                _insertWatcher.Start();
            }
            
            if (_removeWatcher == null)
            {
                string queryDelete = "SELECT * FROM __InstanceDeletionEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_USBHub'";
                WqlEventQuery removeQuery = new WqlEventQuery(queryDelete);
                _removeWatcher = new ManagementEventWatcher(removeQuery);
                // Removal events arrive off the UI thread, so the camera list is refreshed there
                // and all UI and device work is marshalled through Dispatcher.BeginInvoke.
                _removeWatcher.EventArrived += (s, e) =>
                {
                    JCManager.Shared().CameraDevices = JCManager.Shared().MediaDevice.cameraDevices;
                    Dispatcher.BeginInvoke(new System.Action(() =>
                        {
                            // Each device currently in use is checked against its default id: if
                            // the default camera, microphone or speaker is gone, that device is
                            // stopped, uploads are disabled and the matching view-model flag is
                            // cleared, so the toggle buttons match reality.
                            if (ViewModel.IsSelfPermitVideo && JCManager.Shared().GetCamera(JCManager.Shared().DefaultCameraId) == null)
                            {
                                JCManager.Shared().MediaDevice.stopCamera();
                                JCConfManager.Shared.Conference.EnableUploadVideoStream(false);
                                ViewModel.IsSelfPermitVideo = false;
                            }
                            if (ViewModel.IsSelfPermitAudio && JCManager.Shared().GetInput(JCManager.Shared().DefaultInputId) == null)
                            {
                                if (JCManager.Shared().MediaDevice.StartedAudioInputs.Count > 0)
                                {
                                    JCMediaDeviceInput input = JCManager.Shared().MediaDevice.StartedAudioInputs.First();
                                    JCManager.Shared().MediaDevice.stopInput(input);
                                }
                                JCConfManager.Shared.Conference.EnableUploadAudioStream(false);
                                ViewModel.IsSelfPermitAudio = false;
                            }
                            if (ViewModel.IsVolumeOn && JCManager.Shared().GetOutput(JCManager.Shared().DefaultOutputId) == null)
                            {
                                JCManager.Shared().MediaDevice.stopOutput();
                                ViewModel.IsVolumeOn = false;
                            }
                        }), null);
                };
                _removeWatcher.Start();
            }
        }
        
        /// <summary>
        /// Stops both watchers and nulls them so AddDeviceWatcher would create fresh ones.
        /// </summary>
        void RemoveDeviceWatcher()
        {
            if (_insertWatcher != null)
            {
                _insertWatcher.Stop();
                _insertWatcher = null;
            }
            if (_removeWatcher != null)
            {
                _removeWatcher.Stop();
                _removeWatcher = null;
            }
        }
        #endregion

        #region 离开会议
        /// <summary>
        /// Shared teardown for every exit path. stop true ends the meeting for everyone (the End
        /// choice), false leaves it alone. Recording, statistics, an owned whiteboard and the
        /// camera are stopped before leaving; after leaving, sharing windows close, events are
        /// unsubscribed, UI is reset, watchers stop, the MVVM Light messenger registration is
        /// removed and any full-screen host is closed.
        /// </summary>
        void LeaveConf(bool stop)
        {
            if (JCConfManager.Shared.Conference.ConferenceInfo != null
                && JCConfManager.Shared.Conference.ConferenceInfo.LocalRecording)
            {
                JCConfManager.Shared.Conference.EnableLocalRecord(null);
                ViewModel.IsRecording = false;
            }
            DestroyStatistics();
            if (JCConfManager.Shared.DoodlePresenter != null &&
                JCConfManager.Shared.DoodlePresenter.SelfIsDoodleOwner())
            {
                JCConfManager.Shared.DoodlePresenter.StopDoodle();
            }

            JCManager.Shared().MediaDevice.stopCamera();

            if (stop)
            {
                JCConfManager.Shared.Conference.Stop();
            }
            else
            {
                JCConfManager.Shared.Conference.Leave2();
            }

            CloseOtherWindowIfExist();

            RemoveDelegate();
            ResetUI();
            RemoveDeviceWatcher();
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Unregister(this);
            _fullScreenWindow?.Close();
        }
        #endregion

        #region 辅助函数
        /// <summary>
        /// False when there is no conference info, so it is usable before the join completes.
        /// </summary>
        bool SelfIsChairman()
        {
            if (JCConfManager.Shared.Conference.ConferenceInfo == null)
            {
                return false;
            }
            return JCConfManager.Shared.Conference.ConferenceInfo.SelfParticipant.IsChairman;
        }

        /// <summary>
        /// Reads ConferenceInfo without a null check, so it is only valid while in a meeting.
        /// </summary>
        JCConferenceParticipantType SelfParticipantType()
        {
            return JCConfManager.Shared.Conference.ConferenceInfo.SelfParticipant.Type;
        }

        /// <summary>
        /// Compares against the local participant's user id; false when there is no conference
        /// info.
        /// </summary>
        bool IsSelf(string userId)
        {
            if (JCConfManager.Shared.Conference.ConferenceInfo == null)
            {
                return false;
            }
            return JCConfManager.Shared.Conference.ConferenceInfo.SelfParticipant.UserId == userId;
        }

        /// <summary>
        /// Starts sharing a whole screen (isDesktopShare) or a single window or the whiteboard. It
        /// refuses while anyone shares a screen or a whiteboard. On success it minimizes this
        /// window and shows the share control window, whose Closed event later undoes everything.
        /// </summary>
        void StartScreenShare(string screenId, bool isDesktopShare, bool isWhiteboard)
        {
            if (IsShareScreen())
            {
                JCMessageBox.ShowPassive(this, Strings.CanNotShareDescription, "", Strings.OK);
                return;
            }
            if (JCConfManager.Shared.DoodlePresenter.IsShareDoodle())
            {
                JCMessageBox.ShowPassive(this, "当前会议正在共享白板，不能发起屏幕共享！", "提示", "确定");
                return;
            }
            if (isDesktopShare)
            {
                // Desktop capture and the share request both use 16 frames per second; if the
                // conference refuses the share, capture is switched off again so no orphan capture
                // keeps running.
                JCManager.Shared().MediaDevice.enableScreenOrWindowCapture(true, screenId, 16);
                JObject extra = new JObject();
                extra.Add(MtcConf.MtcConfScreenVideoFramerateKey, 16);
                bool ret = JCConfManager.Shared.Conference.EnableScreenShare(true, screenId, extra.ToString());
                if (!ret)
                {
                    MtcUtil.Mtc_AnyLogInfoStr("ConferenceWindow", "EnableScreenShare ret = false");
                    JCManager.Shared().MediaDevice.enableScreenOrWindowCapture(false, screenId);
                    return;
                }
                else
                {
                    ViewModel.ShareScreenId = screenId;
                    // The overlay window over the shared screen is created only once per share and
                    // is kept topmost.
                    if (null == _screenShareDoodleWindow)
                    {
                        _screenShareDoodleWindow = new ScreenShareDoodleWindow(screenId);
                        _screenShareDoodleWindow.Topmost = true;
                        _screenShareDoodleWindow.CaptureId = screenId;
                        _screenShareDoodleWindow.Show();
                    }
                }
            }
            else
            {
                if (!StartWindowShare(screenId, isWhiteboard))
                {
                    return;
                }
            }

            // Records the share mode in JCRemoteDesktop.
            JCRemoteDesktop.IsDesktopShare = isDesktopShare;

            //控制界面
            btnWinMinimize_OnClick(null, null);
            _screenShareMenuWindow = ScreenShareMenuWindow.sharedInstance();
            _screenShareMenuWindow.SetScreenIndex(screenId);
            _screenShareMenuWindow.Show();

            // The closed handler is attached only once, even if the menu singleton is shown again.
            if (null == _screenShareMenuWindowClosedEvent)
            {
                _screenShareMenuWindowClosedEvent = new EventHandler(ScreenShareMenuWindowClosed);
                _screenShareMenuWindow.Closed += _screenShareMenuWindowClosedEvent;
            }
        }
        /// <summary>
        /// Tears down a local share when its control window closes: stops window polling, closes
        /// the overlay, detaches this handler, clears ShareScreenId and shows either another user's
        /// ongoing share or the normal grid. It then clears doodle caches, closes the whiteboard
        /// and restores this window from its minimized state.
        /// </summary>
        public void ScreenShareMenuWindowClosed(object sender, EventArgs e)
        {
            if (null != _hWndTimer)
            {
                _hWndTimer.Stop();
                _hWndTimer = null;
            }
            if (null != _screenShareDoodleWindow)
            {
                _screenShareDoodleWindow.Close();
                _screenShareDoodleWindow = null;
            }
            if (null != _screenShareMenuWindowClosedEvent)
            {
                _screenShareMenuWindow.Closed -= _screenShareMenuWindowClosedEvent;
                _screenShareMenuWindowClosedEvent = null;
            }
            _screenShareMenuWindow = null;
            ViewModel.ShareScreenId = string.Empty;
            if (null != JCConfManager.Shared.Conference.ConferenceInfo)
            {
                string userId = JCConfManager.Shared.Conference.ConferenceInfo.ScreenUserId;
                if (!string.IsNullOrEmpty(userId) && !IsSelf(userId))
                {
                    ucScreenShare.Visibility = Visibility.Visible;
                    ucGridVideo.Visibility = Visibility.Hidden;
                }
                else
                {
                    GridPodiumShow(ShowType.Conference);
                }
            }

            JCConfManager.Shared.DoodlePresenter.DoodleActionCaches.Clear();
            if (Whiteboard.IsExist)
            {
                Whiteboard.sharedInstance().Close();
            }
            WindowState = WindowState.Normal;
        }

        /// <summary>
        /// Shares one window by capturing its rectangle from the desktop it is on. The id ends in
        /// the handle after its last underscore, e.g. "window_capture_id_66000" gives handle 66000;
        /// int.Parse throws if that part is not a number that fits an int. A zero handle or a
        /// hidden window makes the share fail with false.
        /// </summary>
        bool StartWindowShare(string windowId, bool isWhiteboard)
        {
            int pos = windowId.LastIndexOf("_");
            string hwnd = windowId.Substring(pos + 1);
            IntPtr window = new IntPtr(int.Parse(hwnd));
            if (window == IntPtr.Zero)
            {
                return false;
            }
            //微信的最小化是隐藏 并未icon
            if (!WindowsApi.IsWindowVisible(window))
            {
                return false;
            }
            // The handle is stored before the window is restored or brought to front so that the
            // polling timer can follow it.
            _hWnd = window;
            if (WindowsApi.IsIconic(window))
            {
                WindowsApi.OpenIcon(window);
            }
            else
            {
                WindowsApi.SetForegroundWindow(window);
            }
            RECT rect = new RECT();
            WindowsApi.GetWindowRect(window, ref rect);
            _wndRect = rect;
            MtcUtil.Mtc_AnyLogInfoStr("DesktopCaptureStart", "111 left = " + rect.Left + "r = " + rect.Right + "t=" + rect.Top + "b=" + rect.Bottom);
            // The rectangle is fitted to the screen that holds the window, and that screen's
            // desktop device becomes the capture source.
            int screenIndex = WindowsApi.GetScreenIndex(window);
            rect = WindowsApi.CheckRect(rect, screenIndex);
            
            string desktopId = JCManager.Shared().MediaDevice.desktopDevices[screenIndex].desktopId;
            //放在StartCapture之前,避免红框看到其它桌面
            if (!isWhiteboard && null == _screenShareDoodleWindow)
            {
                _screenShareDoodleWindow = new ScreenShareDoodleWindow(windowId);
                _screenShareDoodleWindow.CaptureId = desktopId;
                _screenShareDoodleWindow.SetCoverRect(rect.Left, rect.Top, (rect.Right - rect.Left), (rect.Bottom - rect.Top));
                _screenShareDoodleWindow.ShowBorder = !WindowsApi.IsZoomed(_hWnd);
                _screenShareDoodleWindow.Show();
                WindowInteropHelper oHelper = new WindowInteropHelper(_screenShareDoodleWindow);
                oHelper.Owner = _hWnd;
            }
            // The rectangle is converted into the capture engine's coordinates for that screen
            // before capture starts.
            RECT rectZmf = WindowsApi.ConvertToZmfRect(rect, screenIndex);
            if (isWhiteboard)
            {
                //防止toolbar被截进去
                rectZmf.Top += 30;
            }
            // Captures the window region at 16 frames per second.
            ZmfVideo.DesktopCaptureStart(desktopId, 16, rectZmf.Top, rectZmf.Bottom, rectZmf.Left, rectZmf.Right);
            _wndCaptureStart = true;
            JObject extra = new JObject();
            extra.Add(MtcConf.MtcConfScreenVideoFramerateKey, 16);
            // The size hint adds 16 to each side: a 1280 by 720 region gives 1296 * 736 = 953856.
            int size = ((rectZmf.Right - rectZmf.Left) + 16) * ((rectZmf.Bottom - rectZmf.Top) + 16);
            extra.Add(MtcConf.MtcConfScreenVideoSizeKey, size);
            bool ret = JCConfManager.Shared.Conference.EnableScreenShare(true, desktopId, extra.ToString());
            // If the conference refuses the share, the capture just started is stopped and the
            // caller shows nothing.
            if (!ret)
            {
                ZmfVideo.CaptureStop(desktopId);
                if (null != _screenShareDoodleWindow)
                {
                    _screenShareDoodleWindow.Close();
                    _screenShareDoodleWindow = null;
                }
                return false;
            }
            else
            {
                // ShareScreenId holds the desktop id, not the window id, because that is what the
                // capture was started on.
                ViewModel.ShareScreenId = desktopId;
                _hWndTimer = new DispatcherTimer();
                _hWndTimer.Interval = TimeSpan.FromSeconds(0.1);
                // Polls every 100 ms. A hidden window ends the share by closing the control
                // window. A minimized window stops capture and hides the overlay. A moved or
                // resized window stops capture and hides the border. After three ticks with an
                // unchanged rectangle (about 0.3 s) capture restarts on whichever screen the
                // window now occupies.
                _hWndTimer.Tick += (s, ee) =>
                {
                    if (!WindowsApi.IsWindowVisible(_hWnd))
                    {
                        _hWndTimer.Stop();
                        _hWndTimer = null;
                        if (null != _screenShareMenuWindow)
                        {
                            _screenShareMenuWindow.Close();
                        }
                    }
                    else
                    {
                        if (WindowsApi.IsIconic(window))
                        {
                            _equalsCount = 0;
                            if (_wndCaptureStart)
                            {
                                ZmfVideo.CaptureStop(ViewModel.ShareScreenId);
                                _wndCaptureStart = false;
                            }
                            if (null != _screenShareDoodleWindow)
                            {
                                if (Visibility.Visible == _screenShareDoodleWindow.Visibility)
                                {
                                    _screenShareDoodleWindow.Visibility = Visibility.Collapsed;
                                }
                            }
                        }
                        else
                        {
                            RECT rectTmp = new RECT();
                            WindowsApi.GetWindowRect(_hWnd, ref rectTmp);
                            if (!WindowsApi.EqualsRect(rectTmp, _wndRect))
                            {
                                _equalsCount = 0;
                                if (_wndCaptureStart)
                                {
                                    ZmfVideo.CaptureStop(ViewModel.ShareScreenId);
                                    _wndCaptureStart = false;
                                    if (null != _screenShareDoodleWindow)
                                    {
                                        _screenShareDoodleWindow.ShowBorder = false;
                                    }
                                }
                            }
                            else
                            {
                                _equalsCount++;
                                // The check is for exactly 3, so capture restarts once per settle;
                                // the count is reset only after another move or a minimize.
                                if (3 == _equalsCount)
                                {
                                    if (!_wndCaptureStart)
                                    {
                                        #region
                                        int screenIndexTmp = WindowsApi.GetScreenIndex(_hWnd);
                                        string desktopIdTmp = JCManager.Shared().MediaDevice.desktopDevices[screenIndexTmp].desktopId;
                                        RECT rectTmp3 = WindowsApi.CheckRect(rectTmp, screenIndexTmp);
                                        if (null != _screenShareDoodleWindow)
                                        {
                                            if (Visibility.Visible != _screenShareDoodleWindow.Visibility)
                                            {
                                                _screenShareDoodleWindow.Visibility = Visibility.Visible;
                                            }
                                            _screenShareDoodleWindow.CaptureId = desktopIdTmp;
                                            _screenShareDoodleWindow.SetCoverRect(rectTmp3.Left, rectTmp3.Top, (rectTmp3.Right - rectTmp3.Left), (rectTmp3.Bottom - rectTmp3.Top));
                                            _screenShareDoodleWindow.ShowBorder = !WindowsApi.IsZoomed(_hWnd);
                                        }
                                        RECT rectZmfTmp = WindowsApi.ConvertToZmfRect(rectTmp3, screenIndexTmp);
                                        if (isWhiteboard)
                                        {
                                            rectZmfTmp.Top += 30;
                                        }
                                        ZmfVideo.DesktopCaptureStart(desktopIdTmp, 16, rectZmfTmp.Top, rectZmfTmp.Bottom, rectZmfTmp.Left, rectZmfTmp.Right);
                                        JObject extraTmp = new JObject();
                                        extraTmp.Add(MtcConf.MtcConfScreenVideoFramerateKey, 16);
                                        extraTmp.Add(MtcConf.MtcConfScreenVideoSizeKey, ((rectZmfTmp.Right - rectZmfTmp.Left) + 16) * ((rectZmfTmp.Bottom - rectZmfTmp.Top) + 16));
                                        JCConfManager.Shared.Conference.EnableScreenShare(true, desktopIdTmp, extraTmp.ToString());
                                        _wndCaptureStart = true;
                                        ViewModel.ShareScreenId = desktopIdTmp;
                                        #endregion
                                    }
                                }
                            }
                            // The last rectangle is updated on every visible tick so the next tick
                            // compares against the newest position.
                            _wndRect = rectTmp;
                        }
                    }
                };
                _hWndTimer.Start();
            }
            return true;
        }

        /// <summary>
        /// True when any participant, this user included, is sharing a screen; reads ConferenceInfo
        /// without a null check.
        /// </summary>
        bool IsShareScreen()
        {
            if (string.IsNullOrEmpty(JCConfManager.Shared.Conference.ConferenceInfo.ScreenUserId))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 按钮点击事件
        //最小化
        private void btnWinMinimize_OnClick(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        //关闭窗口
        private void btnWinClose_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        //全屏控制
        private void btnFullScreenSwitch_Click(object sender, RoutedEventArgs e)
        {
        }

        //视频控制
        private void btnSelfVideoControl_Click(object sender, RoutedEventArgs e)
        {
            // Turns sending video off or on. Off stops the camera and upload. On requires a known
            // camera, opens the default camera only if none is open, then enables upload and
            // refreshes the local tile; each failure shows a 3-second warning and leaves video
            // off.
            if (ViewModel.IsSelfPermitVideo)
            {
                JCManager.Shared().MediaDevice.stopCamera();
                JCConfManager.Shared.Conference.EnableUploadVideoStream(false);
                ViewModel.IsSelfPermitVideo = false;
                ucGridVideo.UpdateLocalVideoWhenCameraChanged();
            }
            else
            {
                if (JCManager.Shared().CameraDevices.Count == 0)
                {
                    ShowWarning(Strings.NoCameraDescription, _delayTime3);
                    return;
                }
                if (!JCManager.Shared().MediaDevice.cameraOpen)
                {
                    var camera = JCManager.Shared().DefaultCamera();
                    if (camera == null)
                    {
                        ShowWarning(Strings.StartCameraFailedDescription, _delayTime3);
                        return;
                    }

                    if (!JCManager.Shared().MediaDevice.startCamera(camera))
                    {
                        ShowWarning(Strings.StartCameraFailedDescription, _delayTime3);
                        return;
                    }
                }
                JCConfManager.Shared.Conference.EnableUploadVideoStream(true);
                JCConfManager.Shared.Conference.onCameraUpdate();
                ViewModel.IsSelfPermitVideo = true;
                ucGridVideo.UpdateLocalVideoWhenCameraChanged();
            }
        }
        /// <summary>
        /// Lets other classes toggle the microphone through the same path as the button.
        /// </summary>
        public void EnableAudio()
        {
            btnSelfAudioControl_Click(null,null);
        }
        /// <summary>
        /// Turning audio off only stops uploading; the input device stays started so turning it
        /// back on is immediate. Turning it on starts the default input only when no input is
        /// running.
        /// </summary>
        private void btnSelfAudioControl_Click(object sender, RoutedEventArgs e)
        {
            if (ViewModel.IsSelfPermitAudio)
            {
                JCConfManager.Shared.Conference.EnableUploadAudioStream(false);
                ViewModel.IsSelfPermitAudio = false;
            }
            else
            {
                if (!JCManager.Shared().HasInputDevice)
                {
                    ShowWarning(Strings.NoMicrophoneDescription, _delayTime3);
                    return;
                }

                if (JCManager.Shared().MediaDevice.StartedAudioInputs.Count == 0)
                {
                    var input = JCManager.Shared().DefaultInput();
                    if (input == null)
                    {
                        ShowWarning(Strings.StartMicrophoneFailedDescription, _delayTime3);
                        return;
                    }

                    if (!JCManager.Shared().MediaDevice.startInput(input))
                    {
                        ShowWarning(Strings.StartMicrophoneFailedDescription, _delayTime3);
                        return;
                    }
                }

                JCConfManager.Shared.Conference.EnableUploadAudioStream(true);
                ViewModel.IsSelfPermitAudio = true;
            }
        }
        public void BtnDidMute()
        {
            btnDidMute_OnClick(null, null);
        }

        /// <summary>
        /// The button is visible only while this user is muted. A chairman calls Mute(false, ...)
        /// on its own user id and then turns its microphone on if it was off; anyone else is only
        /// told they are muted.
        /// </summary>
        private void btnDidMute_OnClick(object sender, RoutedEventArgs e)
        {
            if (SelfIsChairman())
            {
                JCConfManager.Shared.Conference.Mute(false, JCConfManager.Shared.Conference.ConferenceInfo.SelfParticipant.UserId);
                if (!ViewModel.IsSelfPermitAudio)
                {
                    btnSelfAudioControl_Click(null, null);
                    return;
                }
            }
            else
            {
                JCMessageBox.ShowPassive(this, Strings.MutedDescription, "", Strings.OK);
            }

        }

        //扬声器控制
        private void btnVolumeControl_Click(object sender, RoutedEventArgs e)
        {
            // Speaker toggle: off only disables conference audio output, while on makes sure an
            // output device is running before enabling it.
            if (ViewModel.IsVolumeOn)
            {
                JCConfManager.Shared.Conference.EnableAudioOutput(false);
                ViewModel.IsVolumeOn = false;
            }
            else
            {
                if (!JCManager.Shared().HasOutputDevice)
                {
                    ShowWarning(Strings.NoSpeakerDescription, _delayTime3);
                    return;
                }

                if (JCManager.Shared().MediaDevice.StartedAudioOutput == null)
                {
                    var output = JCManager.Shared().DefaultOutput();
                    if (output == null)
                    {
                        ShowWarning(Strings.StartSpeakerFailedDescription, _delayTime3);
                        return;
                    }

                    if (!JCManager.Shared().MediaDevice.startOutput(output))
                    {
                        ShowWarning(Strings.StartSpeakerFailedDescription, _delayTime3);
                        return;
                    }
                }

                JCConfManager.Shared.Conference.EnableAudioOutput(true);
                ViewModel.IsVolumeOn = true;
            }
        }

        private void VolumeSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            var volume = volumeSlider.Value;
        }

        //设备设置 摄像头、麦克风、扬声器
        private void btnDevice_Click(object sender, RoutedEventArgs e)
        {
            // Only one device window exists at a time; a second click brings it to the front
            // instead of opening another.
            if (_mediaDeviceWindow == null)
            {
                _mediaDeviceWindow = new MediaDeviceWindow(ViewModel);
                _mediaDeviceWindow.Owner = this;
                _mediaDeviceWindow.DeviceSelectChangedEvent += DeviceSelectChanged;
                _mediaDeviceWindow.Closed += MediaDeviceWindowClosedEvent;
                _mediaDeviceWindow.ChangeRenderModeAction += (isZmfRender) => { this.SwitchVideoRenderMode(isZmfRender); };
                _mediaDeviceWindow.Show();
            }
            else
            {
                _mediaDeviceWindow.Activate();
            }
        }

        /// <summary>
        /// Switches the active camera, microphone (Intput) or speaker to the given id. An unknown
        /// id warns only if that device is in use. A failed start falls back: the camera disables
        /// video, while audio devices restart the previous default, whose id is still stored
        /// because it is updated only after a successful start.
        /// </summary>
        void DeviceSelectChanged(DeviceType deviceType, string deviceId)
        {
            if (DeviceType.Camera == deviceType)
            {
                var camera = JCManager.Shared().GetCamera(deviceId);
                if (camera == null)
                {
                    if (ViewModel.IsSelfPermitVideo)
                    {
                        ShowWarning(Strings.StartCameraFailedDescription, _delayTime3);
                    }
                    return;
                }

                // The default camera id changes even while video is off, so the next video start
                // uses the new camera.
                JCManager.Shared().DefaultCameraId = camera.cameraId;
                if (ViewModel.IsSelfPermitVideo)
                {
                    JCManager.Shared().MediaDevice.stopCamera();
                    if (JCManager.Shared().MediaDevice.startCamera(camera))
                    {
                        ucGridVideo.UpdateLocalVideoWhenCameraChanged();
                        return;
                    }
                    JCConfManager.Shared.Conference.EnableUploadVideoStream(false);
                    ViewModel.IsSelfPermitVideo = false;
                    ShowWarning(Strings.StartCameraFailedDescription, _delayTime3);
                }
            }
            else if (DeviceType.Intput == deviceType)
            {
                var input = JCManager.Shared().GetInput(deviceId);
                if (input == null)
                {
                    if (ViewModel.IsSelfPermitAudio)
                    {
                        ShowWarning(Strings.StartMicrophoneFailedDescription, _delayTime3);
                    }
                    return;
                }

                // 先停止正在使用的麦克风
                if (JCManager.Shared().MediaDevice.StartedAudioInputs.Count > 0)
                {
                    // Choosing the microphone that is already running returns at once, without
                    // stopping and restarting it.
                    var oldInput = JCManager.Shared().MediaDevice.StartedAudioInputs.First();
                    if (oldInput.inputId == input.inputId)
                    {
                        return;
                    }
                    JCManager.Shared().MediaDevice.stopInput(oldInput);
                }

                if (JCManager.Shared().MediaDevice.startInput(input))
                {
                    JCManager.Shared().DefaultInputId = input.inputId;
                    return;
                }

                // 启动失败，重新启动默认的麦克风
                JCManager.Shared().MediaDevice.startInput(JCManager.Shared().GetInput(JCManager.Shared().DefaultInputId));
                if (ViewModel.IsSelfPermitAudio)
                {
                    ShowWarning(Strings.StartMicrophoneFailedDescription, _delayTime3);
                }
            }
            else
            {
                var output = JCManager.Shared().GetOutput(deviceId);
                if (output == null)
                {
                    if (ViewModel.IsVolumeOn)
                    {
                        ShowWarning(Strings.StartSpeakerFailedDescription, _delayTime3);
                    }
                    return;
                }

                // The current output is always stopped before starting the new one; there is no
                // same-device shortcut here.
                JCManager.Shared().MediaDevice.stopOutput();
                if (JCManager.Shared().MediaDevice.startOutput(output))
                {
                    JCManager.Shared().DefaultOutputId = output.outputId;
                    return;
                }

                // 启动失败，重新启动默认的扬声器
                JCManager.Shared().MediaDevice.startOutput(JCManager.Shared().GetOutput(JCManager.Shared().DefaultOutputId));
                if (ViewModel.IsVolumeOn)
                {
                    ShowWarning(Strings.StartSpeakerFailedDescription, _delayTime3);
                }
            }
        }

        /// <summary>
        /// Detaches the handlers and clears the field so the next button click opens a fresh
        /// window.
        /// </summary>
        void MediaDeviceWindowClosedEvent(object sender, EventArgs e)
        {
            if (_mediaDeviceWindow != null)
            {
                _mediaDeviceWindow.DeviceSelectChangedEvent -= DeviceSelectChanged;
                _mediaDeviceWindow.Closed -= MediaDeviceWindowClosedEvent;
                _mediaDeviceWindow = null;
            }
        }

        //反馈
        private void btnFeedback_Click(object sender, RoutedEventArgs e)
        {


        }

        /// <summary>
        /// Toggles local recording; a new file goes in RecordDir, named after the current local
        /// time, with an .mp4 extension. IsRecording is then read back from the conference instead
        /// of being assumed.
        /// </summary>
        private void btnRecordConf_Click(object sender, RoutedEventArgs e)
        {
            if (JCConfManager.Shared.Conference.ConferenceInfo.LocalRecording)
            {
                JCConfManager.Shared.Conference.EnableLocalRecord(null);
            }
            else
            {
                string dir = JCManager.Shared().RecordDir;
                dir = dir + "\\" + DateTime.Now.ToString("yyyy年MM月dd日HH-mm-ss") + ".mp4";
                JCConfManager.Shared.Conference.EnableLocalRecord(dir);
            }
            ViewModel.IsRecording = JCConfManager.Shared.Conference.ConferenceInfo.LocalRecording;
        }
        //切换布局
        private void btnSwitchLayOut_Click(object sender, RoutedEventArgs e)
        {
            // The flag is flipped first. When SetLayout accepts the new mode, the flag is set to
            // match it: List sets it true and Grid sets it false.
            ViewModel.IsListLayout = !ViewModel.IsListLayout;
            if (ViewModel.IsListLayout)
            {
                if (ucGridVideo.SetLayout(ParticipantVideoControl.LayoutMode.List))
                {
                    ViewModel.IsListLayout = true;
                }
            }
            else
            {
                if (ucGridVideo.SetLayout(ParticipantVideoControl.LayoutMode.Grid))
                {
                    ViewModel.IsListLayout = false;
                }
            }

        }
        public void SwitchMemberList()
        {
            if (gdMemberList.Visibility == Visibility.Visible)
            {
                gdMemberList.Visibility = Visibility.Collapsed;
            }
            else
            {
                gdMemberList.Visibility = Visibility.Visible;
            }
        }
        //切换成员列表的显示
        private void btnMemberListSwitch_Click(object sender, RoutedEventArgs e)
        {
            SwitchMemberList();
        }

        /// <summary>
        /// Opens the share picker. If this user already shares a screen or owns the whiteboard, the
        /// user must confirm stopping it first; someone else's share, or someone else's whiteboard,
        /// blocks with a message instead. Only one picker is open at a time.
        /// </summary>
        public void ShowScreenListWindow()
        {
            bool stopCurrentShare = false;
            if (IsShareScreen())
            {
                string shareId = JCConfManager.Shared.Conference.ConferenceInfo.ScreenUserId;
                if (IsSelf(shareId))
                {
                    stopCurrentShare = !string.IsNullOrEmpty(ViewModel.ShareScreenId);
                }
                else
                {
                    JCMessageBox.ShowPassive(this, Strings.CanNotShareDescription, "", Strings.OK);
                    return;
                }
            }
            if (JCConfManager.Shared.DoodlePresenter.IsShareDoodle())
            {
                if (JCConfManager.Shared.DoodlePresenter.SelfIsDoodleOwner())
                {
                    stopCurrentShare = true;
                }
                else
                {
                    GridPodiumShow(ShowType.Doodle);
                    JCMessageBox.ShowPassive(this, Strings.CanNotShareDescription, "", Strings.OK);
                    return;
                }
            }

            if (stopCurrentShare)
            {
                // Closing the control window runs the normal teardown; the share is switched off
                // directly only when there is no whiteboard to close.
                if (JCMessageBox.Show(this, Strings.StopShare, "", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    if (null != ScreenShareMenuWindow.singleton)
                    {
                        ScreenShareMenuWindow.sharedInstance().Close();
                    }
                    if (Whiteboard.IsExist)
                    {
                        Whiteboard.sharedInstance().Close();
                    }
                    else
                    {
                        JCConfManager.Shared.Conference.EnableScreenShare(false, ViewModel.ShareScreenId, null);
                    }
                }
                else
                {
                    return;
                }
            }

            ScreenListWindow window = null;
            foreach (Window win in OwnedWindows)
            {
                if (win is ScreenListWindow)
                {
                    window = win as ScreenListWindow;
                    break;
                }
            }

            if (window == null)
            {
                window = new ScreenListWindow();
                window.Owner = this;
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                window.StartShareAction += (type, screenId, displayIndex) => startShareMessenger(type, screenId);
                window.Show();
                window.StartVideoRender();
            }
        }
        //切换桌面分享器界面的显示
        private void btnShowScreenShare_Click(object sender, RoutedEventArgs e)
        {
            ShowScreenListWindow();
        }

        /// <summary>
        /// Callback from the picker. The whiteboard is shown first so it has a window handle, then
        /// shared as a window through a capture id that StartWindowShare can parse the handle back
        /// out of.
        /// </summary>
        public void startShareMessenger(ScreenListWindow.ShareType type, string screenId)
        {
            if (IsShareScreen())
            {
                JCMessageBox.ShowPassive(this, Strings.CanNotShareDescription, "", Strings.OK);
                return;
            }
            if (JCConfManager.Shared.DoodlePresenter.IsShareDoodle())
            {
                JCMessageBox.ShowPassive(this, "当前会议正在共享白板，不能发起屏幕共享！", "提示", "确定");
                return;
            }
            if (type == ScreenListWindow.ShareType.Whiteboard)
            {
                var whiteboard = Whiteboard.sharedInstance();
                whiteboard.Show();

                IntPtr handle = new WindowInteropHelper(whiteboard).Handle;
                string whiteboardId = "window_capture_id_" + handle.ToString();

                StartScreenShare(whiteboardId, false, true);
            }
            else
            {
                StartScreenShare(screenId, (type == ScreenListWindow.ShareType.Desktop), false);
            }
        }

        private void btnInviteMembers_Click(object sender, RoutedEventArgs e)
        {
            
        }
        #endregion

        /// <summary>
        /// Collapses the right tool group into a More button when both groups plus 20 of padding do
        /// not fit. For example, width 600 with groups of 300 and 320 needs 640, so the right group
        /// hides; 300 + 20 + 88 = 408 still fits, so the 88-wide device button stays visible.
        /// </summary>
        private void BottomToolBar_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            double w = BottomToolBar.ActualWidth;
            double ww = spLeftTool.ActualWidth;
            double www = spRightTool.ActualWidth;
            if (ww + www + 20 > w)
            {
                spRightTool.Visibility = Visibility.Hidden;
                btnMoreAction.Visibility = Visibility.Visible;
                if(ww + 20 + 88 > w)
                {
                    btnDeviceSetting.Visibility = Visibility.Hidden;
                }
                else
                {
                    btnDeviceSetting.Visibility = Visibility.Visible;
                }
            }
            else
            {
                spRightTool.Visibility = Visibility.Visible;
                btnMoreAction.Visibility = Visibility.Collapsed;
                btnDeviceSetting.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// The same strings both build the More menu and match the clicked item, so every title
        /// must stay distinct.
        /// </summary>
        private readonly string TitleMember = Strings.ManageParticipants;
        private readonly string TitleScreenShare = Strings.ShareScreen;
        private readonly string TitleInvite = Strings.Invite;
        private readonly string TitleEndConf = Strings.LeaveMeeting;
        private readonly string TitleDeviceSetting = Strings.DeviceSettings;
        private readonly string TitleFullScreen = Strings.FullScreen;
        private readonly string TitleExitFullScreen = Strings.ExitFullScreen;
        /// <summary>
        /// Builds the overflow menu: Video participants also get screen sharing. Full screen and
        /// device settings are added at the front when their own buttons are hidden, so device
        /// settings ends up first.
        /// </summary>
        private void btnMoreAction_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            List<string> items;
            if (SelfParticipantType() == JCConferenceParticipantType.Video)
            {
                items = new List<string>
                {
                    TitleMember,
                    TitleScreenShare,
                    TitleInvite,
                    TitleEndConf,
                };
            }
            else
            {
                items = new List<string>
                {
                    TitleMember,
                    TitleInvite,
                    TitleEndConf,
                };
            }
            if (btnFeedback.Visibility != Visibility.Visible)
            {
                items.Insert(0, fullScreenButton.IsChecked == true ? TitleExitFullScreen : TitleFullScreen);
            }
            if (btnDeviceSetting.Visibility != Visibility.Visible)
            {
                items.Insert(0, TitleDeviceSetting);
            }
            
            var menu = JCContextMenu.CreateContextMenuEx(items, MoreActionMenu_ItemClick);
            menu.PlacementTarget = button;
            menu.Placement = PlacementMode.Top;
            menu.IsOpen = true;
        }

        /// <summary>
        /// Dispatches a clicked menu item by comparing its header text with the titles, and reuses
        /// the matching button handlers.
        /// </summary>
        private void MoreActionMenu_ItemClick(object sender, RoutedEventArgs e)
        {
            string title = (sender as MenuItem).Header as string;
            if (title == TitleMember)
            {
                btnMemberListSwitch_Click(null, null);
            }
            else if (title == TitleScreenShare)
            {
                btnShowScreenShare_Click(null, null);
            }
            else if (title == TitleInvite)
            {
                btnInvite_Click(null, null);
            }
            else if (title == TitleEndConf)
            {
                btnWinClose_OnClick(null, null);
            }
            else if (title == TitleFullScreen || title == TitleExitFullScreen)
            {
                // The toggle is flipped by hand because the menu click does not change it, and
                // FullScreenButton_Click reads that state.
                fullScreenButton.IsChecked = fullScreenButton.IsChecked != true;
                FullScreenButton_Click(fullScreenButton, null);
            }
            else if (title == TitleDeviceSetting)
            {
                btnDevice_Click(null, null);
            }
            else if (title == lockButton.Content.ToString())
            {
                Lock_Click(null, null);
            }
            else if (title == SelmeVex.Properties.Resources.Record || title == SelmeVex.Properties.Resources.EndRecord)
            {
                recordButton.IsChecked = recordButton.IsChecked != true;
                RecordButton_Click(recordButton, null);
            }
        }

        /// <summary>
        /// Full screen moves mainGrid out of the dock panel into a new maximized borderless window
        /// that shares this window's resources and data context, then hides this window. The grid
        /// must be removed first, because a WPF element can have only one logical parent. Escape or
        /// unchecking the toggle returns to normal.
        /// </summary>
        private void FullScreenButton_Click(object sender, RoutedEventArgs e)
        {
            if ((sender as ToggleButton).IsChecked == true)
            {
                Hide();
                btnMemberCtrl.Visibility = Visibility.Collapsed;
                mainDockPanel.Children.Remove(mainGrid);
                _fullScreenWindow = new Window()
                {
                    Content = mainGrid,
                    WindowStyle = WindowStyle.None,
                    WindowState = WindowState.Maximized,
                    ResizeMode = ResizeMode.NoResize,
                    Resources = Resources,
                    DataContext = DataContext
                };
                _fullScreenWindow.PreviewKeyDown += (s, ee) =>
                {
                    if (ee.Key == Key.Escape)
                    {
                        QuitFullScreen();
                    }
                };
                _fullScreenWindow.MouseMove += (s, ee) =>
                {
                    BottomButtonUp();
                };
                _fullScreenWindow.Show();
            }
            else
            {
                QuitFullScreen();
            }
        }

        private void CopyConferenceId_Click(object sender, RoutedEventArgs e)
        {
            // Formats the number with dashes after Insert: "123456789" becomes "123-456789" and
            // then "123-456-789". A number shorter than 6 characters makes Insert throw.
            Clipboard.SetDataObject(JCConfManager.Shared.Conference.ConferenceInfo.ConfNumber.Insert(3, "-").Insert(7,"-"));
            JCMessageBox.ShowConfirm(this, Strings.CopyMeetingId, "");
        }

        private void More_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Asks the conference to toggle its lock; the outcome arrives in OnLock.
        /// </summary>
        private void Lock_Click(object sender, RoutedEventArgs e)
        {
            JCConfManager.Shared.Conference.Lock();
            popup.IsOpen = false;
        }
        /// <summary>
        /// The click has already checked the toggle. It is unchecked again until the user picks a
        /// file, so cancelling the dialog leaves no recording and an unchecked button. The default
        /// file name is the local time in yyyyMMdd_HHmmss form.
        /// </summary>
        private void RecordButton_Click(object sender, RoutedEventArgs e)
        {
            ToggleButton checkBox = sender as ToggleButton;
            if (checkBox.IsChecked == true)
            {
                checkBox.IsChecked = false;
                var dialog = new System.Windows.Forms.SaveFileDialog()
                {
                    FileName = DateTime.Now.ToString("yyyyMMdd_HHmmss"),
                    Filter = "mp4 files (*.mp4)|*.mp4|All files (*.*)|*.*"
                };
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    JCConfManager.Shared.Conference.EnableLocalRecord(dialog.FileName);
                    checkBox.IsChecked = true;
                }
                dialog.Dispose();
            }
            else
            {
                JCConfManager.Shared.Conference.EnableLocalRecord(null);
            }
        }

        private void Grid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            Key key = e.Key;
        }

        // 鼠标移动时显示底部按钮
        private void UserControl_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Any mouse movement over the window shows the controls and restarts the idle timer.
            ViewModel.ControlButtonsVisibility = Visibility.Visible;
            BottomButtonUp();
        }

        // 鼠标离开窗口区域时隐藏底部按钮
        private void UserControl_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            ViewModel.ControlButtonsVisibility = Visibility.Hidden;
        }

        //邀请
        private void btnInvite_Click(object sender, RoutedEventArgs e)
        {
            MyMessageBox.ShowNotImplementation();
        }

        /// <summary>
        /// A right click on the host label opens at most one statistics panel over the podium; its
        /// close callback and LeaveConf both go through DestroyStatistics.
        /// </summary>
        private void ShowStatistics(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (mStatisticsControl != null)
            {
                return;
            }
            mStatisticsControl = new StatisticsControl();
            mStatisticsControl.Start();
            mStatisticsControl.Close += (StatisticsControl o) => { DestroyStatistics(); };
            gdPodium.Children.Add(mStatisticsControl);
            mStatisticsControl.Margin = new Thickness(0, 0, 0, 60);
        }
        /// <summary>
        /// Safe to call repeatedly: it removes the panel, stops it and clears the field only when
        /// one exists.
        /// </summary>
        public void DestroyStatistics()
        {
            if (mStatisticsControl != null)
            {
                if (gdPodium.Children.Contains(mStatisticsControl))
                {
                    gdPodium.Children.Remove(mStatisticsControl);
                }
                mStatisticsControl.Stop();
                mStatisticsControl = null;
            }
        }

        /// <summary>
        /// Swaps the maximize button between maximize and restore styles; minimizing keeps the
        /// current style.
        /// </summary>
        private void MetroWindow_StateChanged(object sender, EventArgs e)
        {
            var state = WindowState;
            switch (state)
            {
                case (WindowState.Normal):
                    WindowMaxButtonStyle = (Style)this.Resources["StyleBtnScreenMaxSwitch"];
                    break;
                case (WindowState.Maximized):
                    WindowMaxButtonStyle = (Style)this.Resources["StyleBtnScreenRestoreSwitch"];
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Each handler is kept in a field so RemoveDelegate can detach exactly the instance that
        /// was attached. This matters because JCConfManager.Shared lives beyond this window.
        /// </summary>
        JCConfManager.OnJoinEvent _joinEvent = null;
        JCConfManager.OnLeaveEvent _leaveEvent = null;
        JCConfManager.OnParticipantJoinEvent _participantJoin = null;
        JCConfManager.OnParticipantLeftEvent _participantLeft = null;
        JCConfManager.OnParticipantUpdateEvent _participantUpdate = null;
        JCConfManager.OnChangeCharimanEvent _changeChariman = null;
        JCConfManager.OnScreenShareStartEvent _screenShareStart = null;
        JCConfManager.OnScreenShareStopEvent _screenShareStop = null;
        JCConfManager.OnConfCustomPropertyChangedEvent _customPropertyChanged = null;
        JCConfManager.OnConfMessageReceivedEvent _messageReceived = null;
        JCConfManager.OnLock _Locked = null;
        JCConfManager.OnConfLockEvent _confLock = null;
        JCConfManager.OnChangeRole _onChangeRole = null;
        JCManager.DgVideoError _videoError = null;
        /// <summary>
        /// Subscribes to conference and video events after a start or join request is accepted; the
        /// null checks stop these handlers from being attached twice.
        /// </summary>
        void AddDelegate()
        {
            if (null == _joinEvent)
            {
                _joinEvent = new JCConfManager.OnJoinEvent(onConferenceJoin);
                JCConfManager.Shared.JoinEvent += _joinEvent;
            }
           
            if (null == _leaveEvent)
            {
                _leaveEvent = new JCConfManager.OnLeaveEvent(onConferenceLeave);
                JCConfManager.Shared.LeaveEvent += _leaveEvent;
            }
           
            if (null == _participantJoin)
            {
                _participantJoin = new JCConfManager.OnParticipantJoinEvent(onParticipantJoin);
                JCConfManager.Shared.ParticipantJoinEvent += _participantJoin;
            }
            
            if (null == _participantLeft)
            {
                _participantLeft = new JCConfManager.OnParticipantLeftEvent(onParticipantLeft);
                JCConfManager.Shared.ParticipantLeftEvent += _participantLeft;
            }
           
            if (null == _participantUpdate)
            {
                _participantUpdate = new JCConfManager.OnParticipantUpdateEvent(onParticipantUpdate);
                JCConfManager.Shared.ParticipantUpdateEvent += _participantUpdate;
            }
            
            if (null == _changeChariman)
            {
                _changeChariman = new JCConfManager.OnChangeCharimanEvent(onChangeChariman);
                JCConfManager.Shared.ChangeCharimanEvent += _changeChariman;
            }
            
            if (null == _screenShareStart)
            {
                _screenShareStart = new JCConfManager.OnScreenShareStartEvent(onConferenceScreenShareStart);
                JCConfManager.Shared.ScreenShareStartEvent += _screenShareStart;
            }
            
            if (null == _screenShareStop)
            {
                _screenShareStop = new JCConfManager.OnScreenShareStopEvent(onConferenceScreenShareStop);
                JCConfManager.Shared.ScreenShareStopEvent += _screenShareStop;
            }
            
            if (null == _customPropertyChanged)
            {
                _customPropertyChanged = new JCConfManager.OnConfCustomPropertyChangedEvent(onConfCuntomPropertyChanged);
                JCConfManager.Shared.ConfCustomPropertyChangedEvent += _customPropertyChanged;
            }
           
            if (null == _messageReceived)
            {
                _messageReceived = new JCConfManager.OnConfMessageReceivedEvent(onMessageReceive);
                JCConfManager.Shared.ConfMessageReceivedEvent += _messageReceived;
            }
            
            if (null == _videoError)
            {
                _videoError = new JCManager.DgVideoError(onVideoError);
                JCManager.Shared().VideoError += _videoError;
            }
            if (null == _Locked)
            {
                _Locked = new JCConfManager.OnLock(OnLock);
                JCConfManager.Shared.LockEvent += _Locked;
            }

            if (null == _confLock)
            {
                _confLock = new JCConfManager.OnConfLockEvent(OnConfLock);
                JCConfManager.Shared.ConfLockEvent += _confLock;
            }

            if (null == _onChangeRole)
            {
                _onChangeRole = new JCConfManager.OnChangeRole(OnChangeRole);
                JCConfManager.Shared.ChangeRoleEvent += _onChangeRole;
            }            
            JCConfManager.Shared.ChangeCharimanEvent += this.OnChangeChariman;
        }

        /// <summary>
        /// Detaches every handler and clears its field; called from LeaveConf so no callback
        /// reaches a window that has left the meeting.
        /// </summary>
        void RemoveDelegate()
        {
            if (null != _joinEvent)
            {
                JCConfManager.Shared.JoinEvent -= _joinEvent;
                _joinEvent = null;
            }

            if (null != _leaveEvent)
            {
                JCConfManager.Shared.LeaveEvent -= _leaveEvent;
                _leaveEvent = null;
            }

            if (null != _participantJoin)
            {
                JCConfManager.Shared.ParticipantJoinEvent -= _participantJoin;
                _participantJoin = null;
            }

            if (null != _participantLeft)
            {
                JCConfManager.Shared.ParticipantLeftEvent -= _participantLeft;
                _participantLeft = null;
            }

            if (null != _participantUpdate)
            {
                JCConfManager.Shared.ParticipantUpdateEvent -= _participantUpdate;
                _participantUpdate = null;
            }

            if (null != _changeChariman)
            {
                JCConfManager.Shared.ChangeCharimanEvent -= _changeChariman;
                _changeChariman = null;
            }

            if (null != _screenShareStart)
            {
                JCConfManager.Shared.ScreenShareStartEvent -= _screenShareStart;
                _screenShareStart = null;
            }

            if (null != _screenShareStop)
            {
                JCConfManager.Shared.ScreenShareStopEvent -= _screenShareStop;
                _screenShareStop = null;
            }

            if (null != _customPropertyChanged)
            {
                JCConfManager.Shared.ConfCustomPropertyChangedEvent -= _customPropertyChanged;
                _customPropertyChanged = null;
            }

            if (null != _messageReceived)
            {
                JCConfManager.Shared.ConfMessageReceivedEvent -= _messageReceived;
                _messageReceived = null;
            }

            if (null != _videoError)
            {
                JCManager.Shared().VideoError -= _videoError;
                _videoError = null;
            }

            if (null != _Locked)
            {
                JCConfManager.Shared.LockEvent -= _Locked;
                _Locked = null;
            }

            if (null != _confLock)
            {
                JCConfManager.Shared.ConfLockEvent -= _confLock;
                _confLock = null;
            }

            if (null != _onChangeRole)
            {
                JCConfManager.Shared.ChangeRoleEvent -= _onChangeRole;
                _onChangeRole = null;
            }
            JCConfManager.Shared.ChangeCharimanEvent -= this.OnChangeChariman;
        }

        /// <summary>
        /// Join result. On failure the reason is turned into a message (13, 10, 2, 9, 8 and 2508
        /// have their own texts, any other code is shown as a number), and the window closes after
        /// 3 seconds. On success it sets a receive option on the conference, stores the meeting
        /// number, builds the UI and hides the lock button from non-chairmen.
        /// </summary>
        void onConferenceJoin(bool result, int reason)
        {
            Zenvato.Mtc.MtcUtil.Mtc_AnyLogInfoStr("ConfWindow", "onConferenceJoin result:" + result);
            if (!result)
            {
                string info = Strings.JoinFailed + ", ";
                string errorCode = string.Format(Strings.ErrorCodeFormat, reason);
                if (reason == 13)
                {
                    errorCode = Strings.JoinFailedAndMeetingIdNotFoundDescription;
                }
                else if (reason == 10)
                {
                    errorCode = Strings.JoinFailedAndMeetingLockedDescription;
                }
                else if (reason == 2)
                {
                    errorCode = Strings.JoinFailedAndNetworkErrorDescription;
                }
                else if (reason == 9)
                {
                    errorCode = Strings.JoinFailedAndCheckMeetingPwdDescription;
                }
                else if (reason == 8)
                {
                    errorCode = SelmeVex.Properties.Resources.ConferenceFull;
                }
                else if (reason == 2508)
                {
                    errorCode = "会议号码已存在，您无法开启该会议";
                }
                info += errorCode;
                ShowInfoAndCloseWindow(info, 3);
                if (SendMessengerWhenStartMeeting)
                {
                    JCMeetingManager.GetMessenger().Send<string>("", JCMeetingManager.StartMeetingFailCallback);
                }
            }
            else
            {
                MtcConf2.Mtc_Conf2DspSetRxAnr((uint)JCConfManager.Shared.Conference.ConferenceInfo.MtcConfId(), 1, 3);

                _confNumber = JCConfManager.Shared.Conference.ConferenceInfo.ConfNumber;
                LoadConfUI();
                if (SendMessengerWhenStartMeeting)
                {
                    JCMeetingManager.GetMessenger().Send<string>(_confNumber, JCMeetingManager.StartMeetingCallback);
                }

                if (!SelfIsChairman())
                {
                    lockButton.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Reason 6 skips the teardown and message here; every other reason leaves the meeting,
        /// marks the window to close without prompting and shows a reason text for 5 seconds before
        /// closing. SleepCtr(false) runs in both cases.
        /// </summary>
        void onConferenceLeave(int reason)
        {
            if (reason != 6)
            {
                LeaveConf(false);
                _closeWindowWithoutNotify = true;
                string info = "";
                if (reason == 7)
                {
                    info = Strings.MeetingEnded;
                }
                else if (reason == 5)
                {
                    info = Strings.MeetingEndedAndReasonNetworkError;
                }
                else if (reason == 4)
                {
                    info = Strings.MeetingEndedAndReasonRemoved;
                }
                else
                {
                    info = string.Format(Strings.MeetingEndedAndErrorCodeFormat, reason);
                }
                ShowInfoAndCloseWindow(info, 5);
            }
            WinSleepCtr.SleepCtr(false);
        }

        void onParticipantJoin(JCConferenceParticipant participant)
        {
        }

        void onParticipantLeft(JCSDK.JCConference.JCConferenceParticipant participant)
        {
        }

        /// <summary>
        /// Only updates about the local user matter here: they refresh the media buttons and show a
        /// banner for no connection or poor connection, and hide it otherwise.
        /// </summary>
        void onParticipantUpdate(JCSDK.JCConference.JCConferenceParticipant participant, JCSDK.JCConference.JCConferenceParticipantChangedParam changedParam)
        {
            if (IsSelf(participant.UserId))
            {
                UpdateMediaHandleButton();
                switch (participant.NetStatus)
                {
                    case JCConferenceNetStatus.NSDisconnect:
                        networkMessageTextBlock.Text = Strings.NoConnection;
                        networkMessageContainer.Visibility = Visibility.Visible;
                        break;
                    case JCConferenceNetStatus.NSVeryBad:
                    case JCConferenceNetStatus.NSBad:
                        networkMessageTextBlock.Text = Strings.PoorConnection;
                        networkMessageContainer.Visibility = Visibility.Visible;
                        break;
                    default:
                        networkMessageContainer.Visibility = Visibility.Collapsed;
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the new host's display name and tells the local user when they became host.
        /// </summary>
        void onChangeChariman(string curChangeCharimanUserId, string preChangeCharimanUserId, string operatorUserId)
        {
            ViewModel.HostName = JCConfManager.Shared.GetParticipant(curChangeCharimanUserId).DisplayName;
            //您已成为会议主席
            if (IsSelf(curChangeCharimanUserId))
            {
                JCMessageBox.ShowConfirm(this, Strings.YouAreHostNow, "");
            }
        }

        void onDelayChange(int duration)
        {

        }

        /// <summary>
        /// When the server reports a share by this user that has no local capture id, the share is
        /// switched off; otherwise the podium switches to the shared screen.
        /// </summary>
        void onConferenceScreenShareStart()
        {
            string userId = JCConfManager.Shared.Conference.ConferenceInfo.ScreenUserId;
            if (!string.IsNullOrEmpty(userId))
            {
                if (IsSelf(userId) && string.IsNullOrEmpty(ViewModel.ShareScreenId))
                {
                    JCConfManager.Shared.Conference.EnableScreenShare(false, null, null);
                }
                else
                {
                    GridPodiumShow(ShowType.ScreenShare);
                }
            }
        }

        /// <summary>
        /// Restores the video grid when any share ends, reopens the whiteboard if
        /// OpenWhiteBoardAfterClosed was set (the "0" id is ignored on that path) and clears
        /// annotation caches.
        /// </summary>
        public void onConferenceScreenShareStop()
        {
            GridPodiumShow(ShowType.Conference);
            ucScreenShare.ClearScreenShare();

            // 屏幕共享结束后按需重新打开白板
            if (JCConfManager.Shared.OpenWhiteBoardAfterClosed)
            {
                startShareMessenger(ScreenListWindow.ShareType.Whiteboard, "0");
                JCConfManager.Shared.OpenWhiteBoardAfterClosed = false;
            }

            DoodleControl.CurrentControl.DoodlePresenter.DoodleActionCaches.Clear();
            DoodleControl.CurrentControl.DoodlePresenter.Annotations.Clear();
        }

        /// <summary>
        /// Whiteboard state is carried in the conference's custom properties: Start opens the
        /// whiteboard, and Stop clears cached strokes and closes the whiteboard with its control
        /// window.
        /// </summary>
        void onConfCuntomPropertyChanged()
        {
            switch (JCConfManager.Shared.DoodlePresenter.CheckDoodelState())
            {
                case DoodleState.Start:
                    GridPodiumShow(ShowType.Doodle);
                    break;
                case DoodleState.Stop:
                    JCConfManager.Shared.DoodlePresenter.DoodleActionCaches.Clear();
                    if (Whiteboard.IsExist)
                    {
                        Whiteboard.sharedInstance().Close();
                        ScreenShareMenuWindow.sharedInstance().Close();
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles requests to share this user's desktop. A request is ignored while anything is
        /// shared or while a request box is already open, found by its tag. Accepting shares the
        /// first desktop device as a full screen; rejecting sends RejectScreenShare back to the
        /// requester only.
        /// </summary>
        void onMessageReceive(string type, string content, string fromUserId)
        {
            if (type.Equals(JCConfManager.RequestScreenShare))
            {
                if (IsShareScreen() || JCConfManager.Shared.DoodlePresenter.IsShareDoodle())
                {
                    return;
                }
                JCRequestBox requstBox = null;
                foreach (Window win in OwnedWindows)
                {
                    if (win is JCRequestBox)
                    {
                        JCRequestBox tmp = win as JCRequestBox;
                        string tag = tmp.Tag as string;
                        if (tag != null && tag.Equals(JCRequestBox.TagRequestShare))
                        {
                            requstBox = tmp;
                            break;
                        }
                    }
                }
                if (requstBox != null)
                {
                    return;
                }
                requstBox = new JCRequestBox();
                requstBox.Tag = JCRequestBox.TagRequestShare;
                requstBox.Owner = this;
                requstBox.Title = "通知";
                var participant = JCConfManager.Shared.GetParticipant(fromUserId);
                requstBox.Message = participant.DisplayName + "申请共享您的桌面，请选择接受或拒绝该申请。";
                requstBox.ButtonActionOkOrCancel += (okOrCancel) =>
                {
                    if (okOrCancel)
                    {
                        string screenId = JCManager.Shared().MediaDevice.desktopDevices[0].desktopId;
                        StartScreenShare(screenId, true, false);
                    }
                    else
                    {
                        JCConfManager.Shared.Conference.SendMessage(JCConfManager.RejectScreenShare, JCConfManager.RejectScreenShare, fromUserId);
                    }
                };
                requstBox.Show();
            }
            else if (type.Equals(JCConfManager.RejectScreenShare))
            {
                string info = "对方拒绝了您共享桌面的申请";
                JCMessageBox.ShowConfirm(this, info, "通知");
            }
        }

        /// <summary>
        /// A video error starting with "video" and mentioning D3D switches rendering away from the
        /// engine renderer.
        /// </summary>
        void onVideoError(string error)
        {
            if (string.IsNullOrEmpty(error))
            {
                return;
            }
            if (error.StartsWith("video") && error.Contains("D3D"))
            {
                SwitchVideoRenderMode(false);
            }
        }

        /// <summary>
        /// newLock is the opposite of the current lock flag, taken as the state the toggle asked
        /// for. On success the button text then offers the reverse action.
        /// </summary>
        void OnLock(bool succ, int reason)
        {
            bool newLock = !JCConfManager.Shared.Conference.ConferenceInfo.Lock;
            if (succ)
            {
                MyMessageBox.ShowSuccess(newLock ? SelmeVex.Properties.Resources.LockSuccess : SelmeVex.Properties.Resources.UnlockSuccess);
                lockButton.Content = newLock ? SelmeVex.Properties.Resources.UnlockMeeting : SelmeVex.Properties.Resources.LockMeeting;
            }
            else
            {
                MyMessageBox.ShowFail(newLock ? SelmeVex.Properties.Resources.LockFail : SelmeVex.Properties.Resources.UnlockFail);
            }
        }

        /// <summary>
        /// Non-chairmen are told whether the meeting is now locked or unlocked.
        /// </summary>
        void OnConfLock(JCConferenceCommandInfo info)
        {
            if (!SelfIsChairman())
            {
                MyMessageBox.Show("", JCConfManager.Shared.Conference.ConferenceInfo.Lock?SelmeVex.Properties.Resources.LockedMessage:SelmeVex.Properties.Resources.UnlockedMessage);
            }
        }

        /// <summary>
        /// Applies a role change. When the target is the local user, the control buttons follow the
        /// new role, and the Audio and Audience roles also stop local sharing and annotation tools.
        /// For any target, Video adds a video tile and the other roles remove it, then the name is
        /// looked up in the member list for the success message.
        /// </summary>
        void OnChangeRole(JCCommandChangeRole info)
        {
            if (info.Result)
            {
                string str = "";
                string partId = info.ParticipantUserId.FirstOrDefault();
                //本人更改
                if (IsSelf(partId))
                {
                    switch (info.Type)
                    {
                        case JCConferenceParticipantType.Video:
                            ViewModel.VideoControlVisibility = Visibility.Visible;
                            ViewModel.AudioControlVisibility = Visibility.Visible;
                            ViewModel.ScreenShareVisibility = Visibility.Visible;
                            break;
                        case JCConferenceParticipantType.Audio:
                            ViewModel.VideoControlVisibility = Visibility.Collapsed;
                            ViewModel.AudioControlVisibility = Visibility.Visible;
                            ViewModel.ScreenShareVisibility = Visibility.Collapsed;
                            DisableAboutAudioAndAudience();
                            break;
                        case JCConferenceParticipantType.Audience:
                            ViewModel.VideoControlVisibility = Visibility.Collapsed;
                            ViewModel.AudioControlVisibility = Visibility.Collapsed;
                            ViewModel.ScreenShareVisibility = Visibility.Collapsed;
                            DisableAboutAudioAndAudience();
                            break;
                    }
                }
                switch (info.Type)
                {
                    case JCConferenceParticipantType.Video:
                        str = "视频参会者";
                        ucGridVideo.AddMeetingActorView(JCConfManager.Shared.GetParticipant(partId));
                        break;
                    case JCConferenceParticipantType.Audio:
                        str = "音频参会者";
                        ucGridVideo.RemoveMeetingActorView(partId);
                        break;
                    case JCConferenceParticipantType.Audience:
                        str = "观众";
                        ucGridVideo.RemoveMeetingActorView(partId);
                        break;
                }
                string partName = ucParticipantList.mDataSource.FirstOrDefault(p => p.UserId==partId).UserName;

                MyMessageBox.ShowSuccess($"成员{partName}已被设为{str}");
            }
            else
            {
                if (SelfIsChairman())
                {
                    // On failure only the chairman is told. Reason 1 gets the video-member-limit
                    // text, reason 2 the audio-member-limit text, and others a general one.
                    string partName = "其他原因";
                    if (info.Reason == 1)
                    {
                        partName = "视频成员总人数不能超过16";
                    }
                    if (info.Reason == 2)
                    {
                        partName = "音频成员总人数不能超过48";
                    }
                    MyMessageBox.ShowFail($"设置失败，{partName}");
                }
                
            }
        }

        void OnChangeChariman(string currentChairmanUserId, string preChairmanUserId, string operatorUserId)
        {

        }

        /// <summary>
        /// The global render flag is set before both views are refreshed, because they read it
        /// while rebuilding.
        /// </summary>
        void SwitchVideoRenderMode(bool zmfRender)
        {
            JCManager.Shared().RenderByZmf = zmfRender;
            //刷新JC_MtcVideoView
            ucGridVideo.SwitchVideoRenderMode();
            //刷新JC_MtcDesktopView
            ucScreenShare.SwitchVideoRenderMode();
        }

        private void Volumn_Click(object sender, RoutedEventArgs e)
        {
            volumeSliderPopup.IsOpen = true;
        }

        /// <summary>
        /// A chairman manages raised hands from the member list and cannot raise its own hand;
        /// everyone else gets the raise-hand button.
        /// </summary>
        void ChangeButtonVisibilityAccordingToChairman()
        {
            if (SelfIsChairman())
            {
                handUpButton.Visibility = Visibility.Collapsed;
                ucParticipantList.managerHandUpButton.Visibility = Visibility.Visible;
            }
            else
            {
                handUpButton.Visibility = Visibility.Visible;
                ucParticipantList.managerHandUpButton.Visibility = Visibility.Collapsed;
            }
        }
        private void Video_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            BottomButtonUp();
        }

        private void BottomButton_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            _topButtonStopUp = true;
        }

        private void BottomButton_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            _topButtonStopUp = false;
        }

        /// <summary>
        /// Reverses full screen: the grid is detached from the full-screen window before it closes
        /// and is put back into the dock panel, then this window is shown again.
        /// </summary>
        void QuitFullScreen()
        {
            if (_fullScreenWindow != null)
            {
                btnMemberCtrl.Visibility = Visibility.Visible;
                _fullScreenWindow.Content = null;
                _fullScreenWindow.Close();
                mainDockPanel.Children.Add(mainGrid);
                fullScreenButton.IsChecked = false;
                Show();
            }
        }

        /// <summary>
        /// Opens the toolbar to its 58 height and shows the top buttons over 100 ms, then restarts
        /// the idle timer so it counts a fresh 2 seconds.
        /// </summary>
        void BottomButtonUp()
        {
            DoubleAnimation _doubleAnimationBottom = new DoubleAnimation
            {
                To = 58,
                Duration = TimeSpan.FromMilliseconds(100)
            };

            DoubleAnimation _doubleAnimationTop = new DoubleAnimation
            {
                To = 1,
                Duration = TimeSpan.FromMilliseconds(100)
            };

            BottomToolBar.BeginAnimation(HeightProperty, _doubleAnimationBottom);
            videoButton.BeginAnimation(OpacityProperty, _doubleAnimationTop);

            _mouseDontMoveTimer.Stop();
            _mouseDontMoveTimer.Start();

        }

        /// <summary>
        /// Called when the local user loses the Video role: it stops any local share through the
        /// control window's stop button handler and closes the annotation tools in the whiteboard,
        /// the screen-share view and the overlay.
        /// </summary>
        void DisableAboutAudioAndAudience()
        {
            ScreenShareMenuWindow.sharedInstance().stopShareButton_Click(null, null);
            Whiteboard.sharedInstance().CloseDoodleTool();
            ucScreenShare.CloseDoodleTool();
            _screenShareDoodleWindow?.CloseDoodleTool();
        }
    }
}
