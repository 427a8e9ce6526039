/*
 * Runs one conference session for the desktop client. It starts or joins a conference through the
 * engine and tracks a JMMeetingState through creating or joining, waiting, joined and leaving.
 * Engine callbacks such as join, leave, participant, command and chat events first update this
 * class's own models and are then relayed to the MeetingWindow. MemberDataSource keeps self first
 * and the host second, and ImMsgDataSource groups messages with time separators. Microphone,
 * camera and speaker use is counted through counters on the settings singleton, and screen, window
 * and whiteboard sharing all end through StopShare. A session opens with Start or Join, is usable
 * once State reaches Joined, and must be disposed to release the sleep control, the USB watchers
 * and the settings subscription.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using static JCSDK.JCConference;
using Zenvato.Mtc;
using Zenvato.Zmf;
using Newtonsoft.Json.Linq;
using SelmeVex.Src.CustomControls;
using SelmeVex.Src.Meeting.UI;
using SelmeVex.Src.Settings;
using SelmeVex.Utils;
using System.Reflection;
using SelmeVex.Src.Meeting.IM;
using System.ComponentModel;
using System.Windows.Input;
using SelmeVex.Src.Meeting.AlertView;
using static JCSDK.JCMediaDevice;

namespace SelmeVex.Src.Meeting
{
    public class JMMeeting : JMMeetingEvent, IDisposable
    {
        /// <summary>
        /// JSON key for the real name that UpdateMyRealName publishes in this participant's expand
        /// info; an empty string is sent when no authenticated name exists.
        /// </summary>
        public readonly static string MemberRealName = "realName";
        string MaxCapacity = "25";
        /// <summary>
        /// JSON key used in two places: GetConfExpandJson writes the account capacity under it when
        /// a meeting is created, and IsAbleToSendVideo reads the sender limit from the conference's
        /// Extra JSON under the same key.
        /// </summary>
        string VideoCount = "videoCount";

        /// <summary>
        /// Leaves the engine unset, so Start returns false and ConfInfo would throw because it
        /// reads through the null field. Both constructors subscribe to the settings singleton's
        /// DeviceChanged event, which keeps this instance reachable until Dispose unsubscribes it.
        /// </summary>
        public JMMeeting()
        {
            ViewModel = new MeetingViewModel();
            JMSetting.Shard().DeviceChanged += DeviceChanged;
        }

        /// <summary>
        /// The engine passed here backs ConfInfo, ConfEngine and the session's conference calls.
        /// </summary>
        public JMMeeting(JCSDK.JCConference confEngine)
        {
            _confEngine = confEngine;
            ViewModel = new MeetingViewModel();
            JMSetting.Shard().DeviceChanged += DeviceChanged;
        }

        /// <summary>
        /// Undoes what the session set up: it releases the sleep control that is switched on when
        /// the window opens, stops both USB watchers and drops the settings subscription. JoinEvent
        /// calls it after a failed join and LeaveEvent after leaving. Removing the watchers and the
        /// event handler does nothing when they are already gone.
        /// </summary>
        public void Dispose()
        {
            WinSleepCtr.SleepCtr(false);
            RemoveDeviceWatcher();
            JMSetting.Shard().DeviceChanged -= DeviceChanged;
        }

        #region 会议基本信息
        /// <summary>
        /// Read from the engine on every access rather than cached, so it always shows the engine's
        /// current conference data; many members check it for null before use.
        /// </summary>
        public JCConferenceInfo ConfInfo { get { return _confEngine.ConferenceInfo; } }
        //会议实例
        private KeyboardHook k_hook;
        /// <summary>
        /// The exact delegate instances attached to k_hook are kept so RemoveKeyHook can detach the
        /// same ones; RemoveKeyHook treats a non-null handler as the sign that a hook is installed.
        /// </summary>
        private System.Windows.Forms.KeyEventHandler _keyDownEventHandeler;
        private System.Windows.Forms.KeyEventHandler _keyUpEventHandeler;
        private JCSDK.JCConference _confEngine;
        public JCSDK.JCConference ConfEngine { get { return _confEngine; } }

        private JMPresetting _presettingConf = new JMPresetting();
        /// <summary>
        /// Null, or the instance already held, is ignored, so the property never becomes null and
        /// keeps the default JMPresetting until a different one is assigned.
        /// </summary>
        public JMPresetting Presetting { get { return _presettingConf; } set { if (_presettingConf != value && value != null) { _presettingConf = value; } } }
        /// <summary>
        /// Changed only inside this class: Start and Join set Creating or Joining (or their failure
        /// states), JoinEvent and ParticipantJoinEvent set Waiting or Joined, Leave and Terminate
        /// set Leaving or Terminating, and LeaveEvent sets the final state.
        /// </summary>
        public JMMeetingState State { get; private set; }
        /// <summary>
        /// When false, a chairman still gets hand-raise toasts, but CommandReceivedEvent does not
        /// play the alert ring.
        /// </summary>
        public bool IsHandUpRemind = true;
        #endregion

        #region 视图相关属性及方法
        private Whiteboard _whiteboard;
        /// <summary>
        /// The setter discards any value; only CreateWhiteboardAndStartShare, Whiteboard_Closed and
        /// StopShare change the backing field.
        /// </summary>
        public Whiteboard Whiteboard { get { return _whiteboard; } private set { } }
        public MeetingViewModel ViewModel { get; private set; }
        /// <summary>
        /// Join sets this to the requested id; JoinEvent replaces it with the conference number
        /// once the join succeeds. Uploaded log headers also use it.
        /// </summary>
        public string MeetingId { get; private set; }
        public string DisplayName { get; private set; }
        /// <summary>
        /// LeaveEvent sets this from the meeting window's DurationTime after the window has handled
        /// the leave; it is zero until then.
        /// </summary>
        public int JoinedDuration { get; private set; }

        /// <summary>
        /// Splits the conference number into groups with dashes. For example, 123456789 becomes
        /// 123-456789 after the first insert and 123-456-789 after the second. The second insert is
        /// at index 7 of the string that already has a dash, so the number needs at least six
        /// digits or Insert throws. With format true, the result is wrapped in the localized
        /// MeetingIdFormat template.
        /// </summary>
        public String MeetingIdFormat(bool format)
        {
            if (ConfInfo == null)
            {
                return "";
            }
            string str = ConfInfo.ConfNumber;
            str = str.Insert(3, "-");
            if (format)
            {
                return string.Format(Strings.MeetingIdFormat, str.Insert(7, "-"));
            }
            else
            {
                return str.Insert(7, "-");
            }
        }

        /// <summary>
        /// Builds the web join link from AppDefine.UrlHome with the conference number as pin, and
        /// adds the sid parameter only when the conference has a UUID. For example, number
        /// 123456789 with UUID u gives .../app/m/?pin=123456789&amp;sid=u.
        /// </summary>
        public string InvitationLink
        {
            get
            {
                if (ConfInfo == null)
                {
                    return "";
                }
                if (String.IsNullOrEmpty(ConfInfo.ConfUuid))
                {
                    return string.Format("{0}/app/m/?pin={1}", AppDefine.UrlHome, ConfInfo.ConfNumber);
                }
                else
                {
                    return string.Format("{0}/app/m/?pin={1}&sid={2}", AppDefine.UrlHome, ConfInfo.ConfNumber, ConfInfo.ConfUuid);
                }

            }
        }

        /// <summary>
        /// Three lines of text: the localized join prompt, "PIN:" followed by the conference
        /// number, and InvitationLink. The copy-invitation menu branch puts this on the clipboard.
        /// </summary>
        public string Invitation
        {
            get
            {
                if (ConfInfo == null)
                {
                    return "";
                }
                return Strings.JoinMeetingNow + "\nPIN:" + ConfInfo.ConfNumber + "\n" + InvitationLink;
            }
        }
        /// <summary>
        /// Reads the engine's flag for the local participant on each call, so it follows chairman
        /// changes as soon as the engine reports them; it is false when there is no conference
        /// info.
        /// </summary>
        public bool IsChairman
        {
            get
            {
                if (ConfInfo == null) return false;
                return ConfInfo.SelfParticipant.IsChairman;
            }
        }

        /// <summary>
        /// User id of the participant that ParticipantVolumeChangedEvent highlights as the active
        /// speaker, or null when nobody qualifies.
        /// </summary>
        public string MaxVolumeUserId { get { return _maxVolumeUserId; } }

        /// <summary>
        /// Observable list that the UI binds to. Its order is self first, then the host when
        /// AddMemberModel or a chairman change moves it to index 1, then everyone else in order of
        /// arrival.
        /// </summary>
        public ObservableCollection<MemberViewModel> MemberDataSource { get { return _memberDataSource; } }

        /// <summary>
        /// Only looks the member up: it returns the first model with this user id and leaves the
        /// collection unchanged. A null or empty id, or no match, gives null.
        /// </summary>
        public MemberViewModel DequeueMemberModelFromDataSource(string userId)
        {
            if (String.IsNullOrEmpty(userId))
            {
                return null;
            }
            var list = _memberDataSource.Where(m => m.UserId == userId);
            if (list != null && list.Count() > 0)
            {
                return list.First();
            }
            return null;
        }

        /// <summary>
        /// First member whose IsHost flag is set, or null. IsHost comes from
        /// MemberViewModel.UpdateInfo and from the chairman-change handling in
        /// CommandReceivedEvent.
        /// </summary>
        public MemberViewModel Host
        {
            get
            {
                var list = _memberDataSource.Where(m => m.IsHost == true);
                if (list != null && list.Count() > 0)
                {
                    return list.First();
                }
                else return null;
            }
        }

        private string _maxVolumeUserId;
        private ObservableCollection<MemberViewModel> _memberDataSource = new ObservableCollection<MemberViewModel>();
        /// <summary>
        /// Ids that the local chairman has asked to remove. When one of them leaves,
        /// ParticipantLeaveEvent takes the id out again and shows a removal-success toast instead
        /// of the normal leave toast.
        /// </summary>
        private List<string> _kickedMembers = new List<string>();

        /// <summary>
        /// Rebuilds the member list from the engine's participants when the session reaches Joined,
        /// either directly in JoinEvent or after waiting for the chairman. The list is cleared
        /// first because AddMemberModel skips ids that are already present.
        /// </summary>
        private void LoadMemberData()
        {
            _memberDataSource.Clear();
            foreach (JCConferenceParticipant p in ConfInfo.Participants)
            {
                AddMemberModel(p);
            }
        }

        /// <summary>
        /// Copies each changed participant's display name into the matching model's NickName.
        /// Participants without a model are skipped rather than added, and a null list does
        /// nothing.
        /// </summary>
        private void UpdateMemberDisplayName(List<JCConferenceParticipant> participants)
        {
            if (participants == null)
            {
                return;
            }

            foreach (JCConferenceParticipant p in participants)
            {
                var m = DequeueMemberModelFromDataSource(p.UserId);
                if (m == null)
                {
                    continue;
                }
                m.NickName = p.DisplayName;
            }
        }

        /// <summary>
        /// Adds at most one model per user id. The local participant is always inserted at index 0
        /// and everyone else is appended. UpdateInfo must run before placement, because the host
        /// check below reads the IsHost value it sets.
        /// </summary>
        private void AddMemberModel(JCConferenceParticipant p)
        {
            if (_memberDataSource.Any(m => m.UserId == p.UserId)) return;

            MemberViewModel memberModel = new MemberViewModel();
            memberModel.IsMyself = p.UserId == ConfInfo.SelfParticipant.UserId;
            memberModel.UpdateInfo(p);//成员更新信息
            //插入成员列表
            if (memberModel.IsMyself)
            {
                _memberDataSource.Insert(0, memberModel);
            }
            else
            {
                _memberDataSource.Add(memberModel);
            }

            //将主持人放在自己后面
            if (memberModel.IsHost)
            {
                // Moves the last entry to index 1 so the host sits right after self. For example,
                // with [self, A, B], a host H appended at index 3 ends up as [self, H, A, B].
                // Nothing moves when the last index is 0 or 1.
                int index = _memberDataSource.Count - 1;
                if (index > 1)
                {
                    _memberDataSource.Move(index, 1);
                }
            }
        }

        /// <summary>
        /// Removes the model for this user id if one exists; unknown or empty ids are ignored.
        /// </summary>
        private void RemoveMemberModel(string userId)
        {
            var model = DequeueMemberModelFromDataSource(userId);
            if (model != null)
            {
                _memberDataSource.Remove(model);
            }
        }

        // 呈现相关
        private SelmeVex.Src.Meeting.UI.MeetingWindow _meetingWindow;
        public SelmeVex.Src.Meeting.UI.MeetingWindow MeetingWindow { get { return _meetingWindow; } }

        /// <summary>
        /// Creates the meeting window once and reuses it, shows it, and then lets the window run
        /// the create flow through ShowAndCreateMeeting with this session. Sleep control, the USB
        /// device watchers and an asynchronous refresh of the camera list start only when that call
        /// succeeds.
        /// </summary>
        public bool StartMeetingAndShowWindow(string displayName)
        {
            if (_meetingWindow == null)
            {
                _meetingWindow = new SelmeVex.Src.Meeting.UI.MeetingWindow();
                _meetingWindow.ViewModel = ViewModel;
            }
            _meetingWindow.Show();
            bool ret = _meetingWindow.ShowAndCreateMeeting(this, displayName);
            if (ret)
            {
                WinSleepCtr.SleepCtr(true);
                AddDeviceWatcher();
                JCManager.Shared().MediaDevice.RefreshCameraDevice((List<JCMediaDeviceCamera> list) =>
                {
                    JCManager.Shared().CameraDevices = list; //刷新摄像头列表
                });
            }
            return ret;
        }

        /// <summary>
        /// Uses the same window handling as StartMeetingAndShowWindow, but the window's join flow
        /// receives the meeting id and password. A successful join again turns on sleep control,
        /// the device watchers and a camera refresh.
        /// </summary>
        public bool JoinMeetingAndShowWindow(string meetingId, string meetingPwd, string displayName)
        {
            if (_meetingWindow == null)
            {
                _meetingWindow = new SelmeVex.Src.Meeting.UI.MeetingWindow();
                _meetingWindow.ViewModel = ViewModel;
            }

            _meetingWindow.Show();

            bool ret = _meetingWindow.ShowAndJoinMeeting(this, meetingId, meetingPwd, displayName);
            if (ret)
            {
                WinSleepCtr.SleepCtr(true);

                AddDeviceWatcher();
                JCManager.Shared().MediaDevice.RefreshCameraDevice((List<JCMediaDeviceCamera> list) =>
                {
                    JCManager.Shared().CameraDevices = list; //刷新摄像头列表
                });
            }
            return ret;
        }

        /// <summary>
        /// Builds a member's right-click menu from the local role. A chairman gets full controls on
        /// others and camera and rename on self. A non-chairman gets hand, camera and rename
        /// entries only on self, and gets null (no menu) when clicking someone else. The model is
        /// stored in the menu's Tag for MemberCtrlMenu_ItemClick.
        /// </summary>
        public ContextMenu CreateMemberCtrlContextMenu(MemberViewModel model)
        {
            if (model == null) return null;
            List<string> list = new List<string>();

            if (IsChairman)
            {
                if (!model.IsMyself)
                {
                    list.Add(Strings.MakeHost);
                    if (model.IsHandUp)
                    {
                        list.Add(Strings.LowerHand);
                    }
                    // For another member, the chairman can turn the camera off directly but can
                    // only ask for it to be turned on; the ask entry goes through the sender-limit
                    // check when clicked.
                    list.Add(model.VideoOn ? Strings.Get("STRING_TurnOffCamera") : Strings.Get("STRING_AskToTurnOnCamera"));
                    list.Add(Strings.Get("STRING_PrivateChat"));
                    list.Add(Strings.Rename);
                    list.Add(Strings.Remove);
                }
                else
                {
                    list.Add(model.VideoOn ? Strings.Get("STRING_TurnOffCamera") : Strings.Get("STRING_TurnOnCamera"));
                    list.Add(Strings.Rename);
                }
            }else if (model.IsMyself)
            {
                if (model.IsHandUp)
                {
                    list.Add(Strings.LowerHand);
                }
                else
                {
                    list.Add(Strings.RaiseHand);
                }
                list.Add(model.VideoOn ? Strings.Get("STRING_TurnOffCamera") : Strings.Get("STRING_TurnOnCamera"));
                list.Add(Strings.Rename);
            }
            // With no entries there is no menu, so callers must handle a null result.
            if (list.Count == 0) return null;

            var ret = JCContextMenu.CreateTextContextMenu(list, new RoutedEventHandler(MemberCtrlMenu_ItemClick));
            ret.MinWidth = 140;
            ret.Tag = model;
            return ret;
        }

        /// <summary>
        /// Dispatches on the clicked item's header text, comparing it with the same localized
        /// strings used to build the menu; a header that matches none of them does nothing. The
        /// member comes from the Tag that CreateMemberCtrlContextMenu set on the parent
        /// ContextMenu.
        /// </summary>
        private void MemberCtrlMenu_ItemClick(object sender, RoutedEventArgs e)
        {
            MenuItem item = sender as MenuItem;
            object tag = (item.Parent as ContextMenu).Tag;
            MemberViewModel model = null;
            if (tag is MemberViewModel)
            {
                model = tag as MemberViewModel;
            }
            if (model == null) return;

            //处理菜单项点击
            string header = item.Header as String;
            if (header == Strings.MakeHost)
            {
                //设为主持人
                var active = App.GetActiveWindow();
                // When the active window is the floating participants window, the confirmation is
                // shown with no owner instead of being owned by that window; the rename and remove
                // branches do the same.
                active = active is ParticipantsFloatWindow ? null : active;
                string description = string.Format(Strings.MakeHostDescriptionFormat, model.DisplayName);
                if (JMMessageBox.Show(active, description) == MessageBoxResult.OK)
                {
                    // Only the request is sent here. The member list and host marks change later,
                    // when the engine reports ChairmanChanged through CommandReceivedEvent.
                    ConfEngine.ChangeChairman(model.UserId);
                }
            }
            else if (header == Strings.Mute)
            {
                //关闭音频
                ConfEngine.Mute(true, model.UserId);
            }
            else if (header == Strings.Unmute)
            {
                //开启音频
                ConfEngine.Mute(false, model.UserId);
            }else if(header == Strings.Rename)
            {
                //重命名
                var active = App.GetActiveWindow();
                active = active is ParticipantsFloatWindow ? null : active;
                string name = InputMessageWindow.ShowDialog(active, Strings.Rename,
                    model.NickName, MessageBoxButton.OKCancel, Strings.Save);
                // Cancelling or clearing the input gives an empty name, and then no rename is
                // requested. The outcome arrives later as MemberRenameSucceed or MemberRenameFail.
                if (!string.IsNullOrEmpty(name))
                {
                    _confEngine.ChangeParticipantDisplayName(model.UserId, name);
                }
            }
            else if (header == Strings.Remove)
            {
                //将其移除会议
                var active = App.GetActiveWindow();
                active = active is ParticipantsFloatWindow ? null : active;
                string name = string.Format(Strings.RemoveDescriptionFormat, model.DisplayName);
                if (JMMessageBox.Show(active, name) == MessageBoxResult.OK)
                {
                    List<string> list = new List<string>();
                    list.Add(model.UserId);
                    // Recorded before the kick so that ParticipantLeaveEvent can recognise this
                    // departure and show the removal-success message.
                    _kickedMembers.Add(model.UserId);
                    ConfEngine.Kick(list);
                }
            }
            else if (header == Strings.LowerHand)
            {
                ConfEngine.handUpParticipant(new List<string>() { model.UserId }, false);
            }
            else if (header == Strings.RaiseHand)
            {
                ConfEngine.handUpParticipant(new List<string>() { model.UserId }, true);
            }
            else if(header == Strings.Get("STRING_PrivateChat"))
            {
                _meetingWindow.ShowChatRoom(model.UserId);
            }
            else if(header == Strings.Get("STRING_TurnOffCamera"))
            {
                //停止视频
                if (model.IsMyself)
                {
                    // The local camera is stopped through StopVideo, which also keeps the shared
                    // camera counter in step; for other members only a request goes to the engine.
                    StopVideo();
                }
                else
                {
                    ConfEngine.EnableParticipantVideo(model.UserId, false);
                }
            }
            else if(header == Strings.Get("STRING_TurnOnCamera"))
            {
                //进行视频
                if (model.IsMyself)
                {
                    // Acts only for the local camera, with the permission check on; this entry is
                    // never offered for other members.
                    StartVideo(true);
                }
            }else if( header == Strings.Get("STRING_AskToTurnOnCamera"))
            {
                //邀请进行视频
                if (IsAbleToSendVideo())
                {
                    ConfEngine.EnableParticipantVideo(model.UserId, true);
                }
                else
                {
                    MessageWindow.ShowWarningOnWindow(MeetingWindow, Strings.Get("STRING_Max50SendersCanNotAskToOpenCamera"));
                }
            }
        }

        #endregion


        #region 呈现相关

        /// <summary>
        /// Keeps a single statistics window. An existing one found among the application's open
        /// windows is restored and activated; otherwise a new one is shown and started with this
        /// session. Nothing happens unless State is Joined.
        /// </summary>
        public void ShowStatisticsWindow()
        {
            if (State != JMMeetingState.Joined)
            {
                return;
            }
            MeetingStatisticsWindow window = null;
            foreach (Window win in Application.Current.Windows)
            {
                if (win is MeetingStatisticsWindow)
                {
                    window = win as MeetingStatisticsWindow;
                    break;
                }
            }
            if (window == null)
            {
                window = new MeetingStatisticsWindow();
                window.Show();
                window.Start(this);
            }
            else
            {
                if (window.WindowState == WindowState.Minimized)
                {
                    window.WindowState = WindowState.Normal;
                }
                window.Activate();
            }
        }

        /// <summary>
        /// Closes the statistics window if one is open. DoWhenLeaved calls this so the window does
        /// not outlive the meeting.
        /// </summary>
        public void CloseStatisticsWindow()
        {
            MeetingStatisticsWindow window = null;
            foreach (Window win in Application.Current.Windows)
            {
                if (win is MeetingStatisticsWindow)
                {
                    window = win as MeetingStatisticsWindow;
                    break;
                }
            }
            if (window != null)
            {
                window.Close();
            }
        }

        #region 屏幕共享
        /// <summary>
        /// True whenever the engine reports any sharer, local or remote.
        /// </summary>
        public bool IsSceenSharing
        {
            get
            {
                if (ConfInfo == null) return false;
                return !String.IsNullOrEmpty(ConfInfo.ScreenUserId);
            }
        }
        /// <summary>
        /// Compares the engine's sharer id with the local user id; CommandReceivedEvent uses this
        /// to decide whether to show the share control menu.
        /// </summary>
        public bool ShareScreenByMyself
        {
            get
            {
                if (ConfInfo == null) return false;
                return ConfInfo.ScreenUserId == ConfInfo.SelfParticipant.UserId;
            }
        }

        /// <summary>
        /// Runs when the user closes the whiteboard window and ends the whole share through
        /// StopShare, which also removes the control menu and restores the meeting window.
        /// </summary>
        private void Whiteboard_Closed(object sender, EventArgs e)
        {
            _whiteboard = null; // 已关闭，StopShare 不再关闭它
            StopShare();
        }
        /// <summary>
        /// Native handle of the shared window or whiteboard; StartWindowShare sets it and its timer
        /// polls it.
        /// </summary>
        private IntPtr _shareHWND = IntPtr.Zero;
        /// <summary>
        /// Id of the active capture source; a non-empty value means a local share is running, which
        /// StopShare and the ScreenShareChanged branch test. For window shares it holds the desktop
        /// id of the screen being cropped, not the window id.
        /// </summary>
        private string _screenCaptureId;
        /// <summary>
        /// Screen on which the share control menu is placed; StopShare resets it to 0.
        /// </summary>
        private int _screenIndex;
        /// <summary>
        /// Last window rectangle seen by the share timer; each tick compares against it to detect
        /// moves and resizes.
        /// </summary>
        private Utils.WindowsApi.RECT _shareWndRect;
        private DispatcherTimer _hWndTimer;
        /// <summary>
        /// True while the cropped desktop capture for a window share is running; it is cleared when
        /// the window moves or the overlay is hidden.
        /// </summary>
        private bool _wndCaptureStart;
        /// <summary>
        /// Number of consecutive timer ticks with an unchanged rectangle; capture restarts when it
        /// reaches 3.
        /// </summary>
        private int _equalsCount;
        private ScreenShareControlMenu _shareCtrlMenu;
        private ScreenShareDoodleWindow _screenShareDoodleWindow;
        /// <summary>
        /// A desktop share starts capture of the whole screen at 16 frames per second and then asks
        /// the engine to share it, passing the same frame rate in JSON options. If the engine
        /// refuses, the capture is switched off again and false is returned. A window share goes to
        /// StartWindowShare, where desktopOrWindowId must end in "_" followed by the numeric window
        /// handle.
        /// </summary>
        public bool StartScreenShare(string desktopOrWindowId, bool isDesktop, int screenIndex)
        {
            _screenIndex = screenIndex;
            bool ret;
            if (isDesktop)
            {
                JCManager.Shared().MediaDevice.enableScreenOrWindowCapture(true, desktopOrWindowId, 16);

                JObject jb = new JObject();
                jb.Add(MtcConf.MtcConfScreenVideoFramerateKey, 16);
                ret = ConfEngine.EnableScreenShare(true, desktopOrWindowId, jb.ToString());
                if (!ret)
                {
                    JCManager.Shared().MediaDevice.enableScreenOrWindowCapture(false, desktopOrWindowId);
                    return false;
                }
                _screenCaptureId = desktopOrWindowId;
                // A topmost annotation overlay for the chosen screen is created once per share;
                // StopShare closes it and clears the field.
                if (_screenShareDoodleWindow == null)
                {
                    _screenShareDoodleWindow = new ScreenShareDoodleWindow(desktopOrWindowId);
                    _screenShareDoodleWindow.ScreenIndex = screenIndex;

                    _screenShareDoodleWindow.Topmost = true; //保持屏幕共享时，标注窗口始终处于最上层
                    _screenShareDoodleWindow.CaptureId = desktopOrWindowId;
                    _screenShareDoodleWindow.Show();
                }
            }
            else
            {
                ret = StartWindowShare(desktopOrWindowId, false);
            }
            return ret;
        }

        /// <summary>
        /// Opens a whiteboard on the same screen as the meeting window and shares it as a window.
        /// Only one whiteboard exists at a time, so a second call returns false. The capture id is
        /// "window_capture_id_" plus the whiteboard's handle, the format that StartWindowShare
        /// parses back. The Closed handler is attached before sharing starts, so closing the board
        /// ends the share.
        /// </summary>
        public bool CreateWhiteboardAndStartShare()
        {
            if (_whiteboard != null)
            {
                return false;
            }
            _whiteboard = new Whiteboard();
            int screenIndex = WindowsApi.GetScreenIndex(new WindowInteropHelper(_meetingWindow).Handle);
            _screenIndex = screenIndex;
            _whiteboard.Closed += Whiteboard_Closed;
            _whiteboard.ShowInScreen(screenIndex);
            IntPtr hwnd = new WindowInteropHelper(_whiteboard).Handle;
            string id = "window_capture_id_" + hwnd.ToString();
            bool ret = StartWindowShare(id, true);
            if (!ret)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Handles the buttons of the floating control menu shown while the local user is sharing.
        /// Each button calls the same start and stop methods the main window uses; the mic and
        /// camera toggles take the permission-checked path.
        /// </summary>
        private void ShareMenuButton_Click(ScreenShareControlMenu menu, ScreenShareControlMenu.ButtonType type)
        {
            if (type == ScreenShareControlMenu.ButtonType.Stop)
            {
                StopShare();
            }
            else if (type == ScreenShareControlMenu.ButtonType.Mic)
            {
                if (ViewModel.MicOn)
                {
                    StopAudio();
                }
                else
                {
                    StartAudio(true);
                }
            }
            else if (type == ScreenShareControlMenu.ButtonType.Camera)
            {
                if (ViewModel.CameraOn)
                {
                    StopVideo();
                }
                else
                {
                    StartVideo(true);
                }
            }
            else if (type == ScreenShareControlMenu.ButtonType.Annotate)
            {
                // Annotation goes to the whiteboard when one is being shared, otherwise to the
                // screen overlay; with neither, nothing happens.
                if (_whiteboard != null)
                {
                    _whiteboard.ShowDoodleTool();
                }
                else if (_screenShareDoodleWindow != null)
                {
                    _screenShareDoodleWindow.ShowDoodleTool();
                }
            }
            else if (type == ScreenShareControlMenu.ButtonType.Participants)
            {
                if (_meetingWindow != null)
                {
                    _meetingWindow.ShowMemberFloatWindow();
                }
            }
            else if (type == ScreenShareControlMenu.ButtonType.Record)
            {
                // Only the chairman can record from here; anyone else just sees a warning.
                if (!IsChairman)
                {
                    int index = WindowsApi.GetScreenIndex(new WindowInteropHelper(_meetingWindow).Handle);
                    string icon = "pack://application:,,,/Res/MeetingIcon/warning_28.png";
                    MessageWindow.ShowOnWindow(_meetingWindow, icon, Strings.OnlyChairmanCouldRecord);

                }
                else
                {
                    if (ViewModel.RecordOn)
                    {
                        MessageBoxResult result = JMMessageBox.Show(null, Strings.SureToStopRecord,
                        null, MessageBoxButton.OKCancel, Strings.StopRecord);
                        if (result == MessageBoxResult.OK)
                        {
                            StopRecord();
                        }
                    }
                    else
                    {
                        // The record options menu is opened before its horizontal offset is set,
                        // because ActualWidth is only measured once the menu is open. The offset
                        // then centres the menu under the record button.
                        ContextMenu menu_record = JCContextMenu.CreateRecordContextMenu(
                              new RoutedEventHandler(RecordMenu_ItemClick), "ContextMenuTopArrow");
                        menu_record.PlacementTarget = menu.btnRecord;
                        menu_record.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                        menu_record.VerticalOffset = -8;
                        menu_record.IsOpen = true;
                        menu_record.HorizontalOffset = (menu.btnRecord.ActualWidth - menu_record.ActualWidth) / 2;
                    }
                }
            }
            else if (type == ScreenShareControlMenu.ButtonType.More)
            {
                // The image list and text list are built in parallel, so the text at each index
                // pairs with the icon at the same index. The lock or unlock entry appears only for
                // the chairman.
                List<string> imageList = new List<string>();
                List<string> textList = new List<string>();
                if (IsChairman)
                {
                    imageList.Add("pack://application:,,,/Res/MeetingIcon/lock_24.png");
                    textList.Add(ConfInfo.Lock ? Strings.UnlockMeeting : Strings.LockMeeting);
                }
                imageList.Add("pack://application:,,,/Res/MeetingIcon/link_24.png");
                textList.Add(Strings.CopyInviteLink);
                imageList.Add("pack://application:,,,/Res/MeetingIcon/settings_24.png");
                textList.Add(Strings.Settings);
                imageList.Add("pack://application:,,,/Res/MeetingIcon/end_24.png");
                textList.Add(Strings.EndMeeting);

                ContextMenu menu_hoverButton = JCContextMenu.CreateIconTextContextMenu(imageList, textList,
                    new RoutedEventHandler(ShareControlMoreMenu_ItemClick));
                // The chat entry is built separately and inserted at the top so it can show the
                // unread badge and its visibility from the view model.
                JCMenuItem chatItem = new JCMenuItem();
                chatItem.Click += ShareControlMoreMenu_ItemClick;
                chatItem.Style = (Style)App.Current.FindResource("IconTextMenuItem2");
                chatItem.Icon = new BitmapImage(new Uri("pack://application:,,,/Res/MeetingIcon/chat-24.png", UriKind.RelativeOrAbsolute));
                chatItem.Header = Strings.Get("STRING_Chat");
                chatItem.Badge = ViewModel.UnreadCountStr;
                chatItem.BadgeVisibility = ViewModel.UnreadFlagVisibility;
                menu_hoverButton.Items.Insert(0, chatItem);
                menu_hoverButton.PlacementTarget = menu.btnMore;
                menu_hoverButton.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                // Centres the menu under the button using a fixed menu width of 180; the menu's
                // own measured width is not read.
                menu_hoverButton.HorizontalOffset = (menu.btnMore.ActualWidth - 180) / 2;
                menu_hoverButton.VerticalOffset = 10;
                menu_hoverButton.IsOpen = true;
            }
        }

        /// <summary>
        /// Any header other than the audio-only entry starts a video recording.
        /// </summary>
        private void RecordMenu_ItemClick(object sender, RoutedEventArgs e)
        {
            string text = (sender as MenuItem).Header as string;
            bool onlyRecordAudio = text == Strings.RecordMeetingAudio;
            StartRecord(onlyRecordAudio);
        }
        #endregion
        public void ShowSettingWindow()
        {
            JMSetting.ShowSettingWindow(_meetingWindow);
        }

        /// <summary>
        /// Acts only on aspect-ratio changes: Auto asks the engine for an adaptive 16:9 ratio
        /// (about 1.78), and any other setting asks for 1:1. Other device types, and calls made
        /// without conference info, are ignored.
        /// </summary>
        private void DeviceChanged(DeviceType type, string deviceId)
        {
            if (ConfInfo == null)
            {
                return;
            }
            if (type == DeviceType.AspectRatio)
            {
                if (JMSetting.Shard().AspectRatio == JMSetting.JMSettingAspectRatio.Auto)
                {
                    MtcConf2.Mtc_Conf2SetAdaptiveAspect((uint)ConfInfo.MtcConfId(), 1, 16f / 9);
                }
                else
                {
                    MtcConf2.Mtc_Conf2SetAdaptiveAspect((uint)ConfInfo.MtcConfId(), 1, 1f);
                }
            }
        }

        /// <summary>
        /// Dispatches the More menu by header text. Locking asks for confirmation first and
        /// unlocking does not; the new lock state arrives later as ConfLockToggle in
        /// CommandReceivedEvent.
        /// </summary>
        private void ShareControlMoreMenu_ItemClick(object sender, RoutedEventArgs e)
        {
            string header = (sender as MenuItem).Header as string;

            if (header == Strings.LockMeeting)
            {
                MessageBoxResult result = JMMessageBox.Show(null, Strings.LockMeetingDescription);
                if (result == MessageBoxResult.OK)
                {
                    ConfEngine.Lock();
                }
            }
            else if (header == Strings.UnlockMeeting)
            {
                ConfEngine.Lock();
            }
            else if (header == Strings.Get("STRING_Chat"))
            {
                // A null user id opens the chat room without a private peer.
                _meetingWindow.ShowChatRoom(null);
            }
            else if (header == Strings.CopyInvitation)
            {
                Clipboard.SetDataObject(Invitation);
                int index = WindowsApi.GetScreenIndex(new WindowInteropHelper(_meetingWindow).Handle);
                string icon = "pack://application:,,,/Res/MeetingIcon/success-56.png";
                MessageWindow.ShowOnWindow(_meetingWindow, icon, Strings.CopyInvitation, 2);
            }
            else if (header == Strings.CopyInviteLink)
            {
                Clipboard.SetDataObject(InvitationLink);
                int index = WindowsApi.GetScreenIndex(new WindowInteropHelper(_meetingWindow).Handle);
                string icon = "pack://application:,,,/Res/MeetingIcon/success-56.png";
                MessageWindow.ShowOnWindow(_meetingWindow, icon, Strings.CopyInviteLink, 2);
            }
            else if (header == Strings.Settings)
            {
                ShowSettingWindow();
            }
            else if (header == Strings.EndMeeting)
            {
                // Ending the meeting from this menu is done by closing the meeting window.
                if (_meetingWindow != null)
                {
                    _meetingWindow.Close();
                }
            }


        }

        /// <summary>
        /// Parses the window handle from the text after the last underscore; for example,
        /// window_capture_id_1234 gives handle 1234, and text that isn't a 32-bit integer makes
        /// Int32.Parse throw. A zero handle or a hidden window returns false. The window is
        /// restored or brought to the front before its rectangle is read. Once the first capture
        /// succeeds, a 100 ms timer keeps the capture area matched to the window.
        /// </summary>
        private bool StartWindowShare(string windowId, bool isWhiteboard)
        {
            int index = windowId.LastIndexOf("_");
            string subStr = windowId.Substring(index + 1);
            IntPtr hwnd = new IntPtr(Int32.Parse(subStr));
            if (hwnd == IntPtr.Zero)
            {
                return false;
            }
            if (!WindowsApi.IsWindowVisible(hwnd))
            {
                return false;
            }
            _shareHWND = hwnd;
            if (WindowsApi.IsIconic(hwnd))
            {
                WindowsApi.OpenIcon(hwnd);
            }
            else
            {
                WindowsApi.SetForegroundWindow(hwnd);
            }
            _shareWndRect = new WindowsApi.RECT();
            WindowsApi.GetWindowRect(hwnd, ref _shareWndRect);
            if (!StartWindowCaptureAndShare(_shareWndRect, windowId, isWhiteboard))
            {
                return false;
            }
            _hWndTimer = new DispatcherTimer();
            _hWndTimer.Interval = TimeSpan.FromMilliseconds(100);
            // On each tick, a window that has become hidden ends the share, and a minimized window
            // only resets the stable count. A moved or resized window stops the capture and hides
            // the overlay border. A rectangle that stays unchanged for three ticks in a row (about
            // 300 ms) restarts capture with the new rectangle.
            _hWndTimer.Tick += (object s, EventArgs ee) =>
            {
                if (!WindowsApi.IsWindowVisible(_shareHWND))
                {
                    StopShare();
                    return;
                }
                if (WindowsApi.IsIconic(_shareHWND))
                {
                    _equalsCount = 0;
                    return;
                }
                WindowsApi.RECT curRect = new WindowsApi.RECT();
                WindowsApi.GetWindowRect(_shareHWND, ref curRect);
                if (!WindowsApi.EqualsRect(curRect, _shareWndRect))
                {
                    _equalsCount = 0;
                    if (_wndCaptureStart)
                    {
                        ZmfVideo.CaptureStop(_screenCaptureId);
                        _wndCaptureStart = false;
                        if (_screenShareDoodleWindow != null)
                        {
                            _screenShareDoodleWindow.ShowBorder = false;
                        }
                    }
                }
                else
                {
                    _equalsCount++;
                    // Testing for exactly 3 means the restart is attempted once per stable period;
                    // the counter keeps rising until the next change resets it.
                    if (_equalsCount == 3)
                    {
                        if (!_wndCaptureStart)
                        {
                            StartWindowCaptureAndShare(curRect, null, isWhiteboard);
                        }
                    }
                }
                // Stored on every tick so the next comparison is against the latest position.
                _shareWndRect = curRect;
            };
            _hWndTimer.Start();
            return true;
        }


        /// <summary>
        /// Shares a window by capturing the area of its screen under the window's rectangle, not
        /// the window itself. The desktop id comes from the screen the window is on, and the
        /// rectangle is clipped to that screen and converted to capture coordinates. For normal
        /// windows the overlay is placed over the window and shows a border unless the window is
        /// maximized. The whiteboard gets no overlay, and its capture top is moved down by 28.
        /// </summary>
        private bool StartWindowCaptureAndShare(WindowsApi.RECT rect, string windowId, bool IsWhiteboard)
        {
            if (_shareHWND == IntPtr.Zero)
            {
                return false;
            }
            int screenIndex = WindowsApi.GetScreenIndex(_shareHWND);

            // The screen index must match a position in the media layer's desktop list; an index
            // past its end throws.
            string desktopId = JCManager.Shared().MediaDevice.desktopDevices[screenIndex].desktopId;
            WindowsApi.RECT realRect = WindowsApi.CheckRect(rect, screenIndex);
            if (!IsWhiteboard)
            {
                if (_screenShareDoodleWindow == null)
                {
                    // The overlay is owned by the shared window so it stays above that window, and
                    // its visibility changes are watched so capture can be paused when it is
                    // hidden.
                    _screenShareDoodleWindow = new ScreenShareDoodleWindow(windowId);
                    _screenShareDoodleWindow.ScreenIndex = screenIndex;
                    _screenShareDoodleWindow.Show();
                    WindowInteropHelper helper = new WindowInteropHelper(_screenShareDoodleWindow);
                    helper.Owner = _shareHWND;
                    _screenShareDoodleWindow.IsVisibleChanged += ScreenShareDoodleWindow_IsVisibleChanged;
                }
                _screenShareDoodleWindow.Visibility = Visibility.Visible;   //标注随时启用

                _screenShareDoodleWindow.CaptureId = desktopId;
                _screenShareDoodleWindow.SetCoverRect(rect.Left, rect.Top, rect.Right - rect.Left, rect.Bottom - rect.Top);
                _screenShareDoodleWindow.ShowBorder = !WindowsApi.IsZoomed(_shareHWND);
            }

            WindowsApi.RECT zmfRect = WindowsApi.ConvertToZmfRect(realRect, screenIndex);
            if (IsWhiteboard)
            {
                zmfRect.Top += 28;
            }
            ZmfVideo.DesktopCaptureStart(desktopId, 16,
                zmfRect.Top,
                zmfRect.Bottom,
                zmfRect.Left,
                zmfRect.Right);

            JObject jsonScreen = new JObject();
            jsonScreen.Add(MtcConf.MtcConfScreenVideoFramerateKey, 16); //屏幕共享的帧率
            // The value sent under the screen-size key is the capture area with 16 added to each
            // side length; for example, 1920×1080 gives 1936 × 1096 = 2,121,856.
            int sizeScreen = (zmfRect.Right - zmfRect.Left + 16) * (zmfRect.Bottom - zmfRect.Top + 16);
            jsonScreen.Add(MtcConf.MtcConfScreenVideoSizeKey, sizeScreen);
            // If the engine refuses, only the capture just started is stopped and false is
            // returned, leaving _wndCaptureStart and _screenCaptureId as they were.
            if (!ConfEngine.EnableScreenShare(true, desktopId, jsonScreen.ToString()))
            {
                ZmfVideo.CaptureStop(desktopId);
                return false;
            }
            _wndCaptureStart = true;
            _screenCaptureId = desktopId;

            return true;
        }

        /// <summary>
        /// Tears down a local share in a fixed order. The timer stops first so no tick can restart
        /// capture. Next the capture and the engine share end, with the engine told only if it
        /// still lists the local user as sharer. Then the control menu and overlay close with their
        /// handlers detached, the meeting window is restored if still Joined, and the whiteboard
        /// closes last. Each step checks its own field.
        /// </summary>
        private void StopShare()
        {
            if (_hWndTimer != null)
            {
                _hWndTimer.Stop();
                _hWndTimer = null;
            }
            if (!String.IsNullOrEmpty(_screenCaptureId))
            {
                JCManager.Shared().MediaDevice.enableScreenOrWindowCapture(false, _screenCaptureId);
                if (ConfInfo != null && ConfInfo.ScreenUserId == ConfInfo.SelfParticipant.UserId)
                {
                    ConfEngine.EnableScreenShare(false, _screenCaptureId, null);
                }
                _screenCaptureId = null;
                _screenIndex = 0;

            }
            if (_shareCtrlMenu != null)
            {
                _shareCtrlMenu.ButtonAction -= ShareMenuButton_Click;
                _shareCtrlMenu.Close();
                _shareCtrlMenu = null;
            }
            if (_screenShareDoodleWindow != null)
            {
                _screenShareDoodleWindow.IsVisibleChanged -= ScreenShareDoodleWindow_IsVisibleChanged;
                _screenShareDoodleWindow.Close();
                _screenShareDoodleWindow = null;
            }
            if (_meetingWindow != null && State == JMMeetingState.Joined)
            {
                _meetingWindow.ShowWhenStopShare();
            }
            if (_whiteboard != null)
            {
                _whiteboard.Close();
                _whiteboard = null;
            }
        }

        /// <summary>
        /// Stops the running window capture when the overlay becomes hidden, and clears
        /// _wndCaptureStart so the stop is not repeated.
        /// </summary>
        private void ScreenShareDoodleWindow_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!_screenShareDoodleWindow.IsVisible && _wndCaptureStart)
            {
                ZmfVideo.CaptureStop(_screenCaptureId);
                _wndCaptureStart = false;
            }
        }
        #endregion

        #region 音视频相关的
        /// <summary>
        /// Sends one lower-hand request that covers every participant in the conference, the local
        /// user included; it returns early when there is no engine.
        /// </summary>
        public void LowerAllHands()
        {
            if (ConfEngine == null) return;
            List<string> list = new List<string>();
            foreach (JCConferenceParticipant p in ConfInfo.Participants)
            {
                list.Add(p.UserId);
            }
            ConfEngine.handUpParticipant(list, false);
        }

        /// <summary>
        /// Starts two WMI watchers that poll every 2 seconds for USB hubs being created and
        /// deleted; each is created once, until RemoveDeviceWatcher clears it. An arrival only
        /// refreshes the camera list. A removal also refreshes it and then, on the UI dispatcher
        /// because WMI events arrive on another thread, turns off any camera, microphone or speaker
        /// that is on but whose default device can no longer be found.
        /// </summary>
        private void AddDeviceWatcher()
        {
            if (_insertWatcher == null) //设备连接后刷新摄像头列表
            {
                WqlEventQuery insertQuery = new WqlEventQuery("SELECT * FROM __InstanceCreationEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_USBHub'");
                _insertWatcher = new ManagementEventWatcher(insertQuery);
                _insertWatcher.EventArrived += (object s, EventArrivedEventArgs e) =>
                {
                    JCManager.Shared().CameraDevices = JCManager.Shared().MediaDevice.cameraDevices;
                };
                _insertWatcher.Start();
            }

            if (_removeWatcher == null)
            {
                WqlEventQuery removeQuery = new WqlEventQuery("SELECT * FROM __InstanceDeletionEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_USBHub'");
                _removeWatcher = new ManagementEventWatcher(removeQuery);
                _removeWatcher.EventArrived += (object s, EventArrivedEventArgs e) =>
                {
                    JCManager.Shared().CameraDevices = JCManager.Shared().MediaDevice.cameraDevices;

                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        if (ViewModel.CameraOn && JCManager.Shared().GetCamera(JCManager.Shared().DefaultCameraId) == null)
                        {
                            JCManager.Shared().MediaDevice.stopCamera();
                            ConfEngine.EnableUploadVideoStream(false);
                            ViewModel.CameraOn = false;
                        }
                        if (ViewModel.MicOn && JCManager.Shared().GetInput(JCManager.Shared().DefaultInputId) == null)
                        {
                            // Only the first started input is stopped; when no input is running,
                            // upload is still turned off.
                            if (JCManager.Shared().MediaDevice.StartedAudioInputs.Count > 0)
                            {
                                JCMediaDeviceInput input = JCManager.Shared().MediaDevice.StartedAudioInputs.First();
                                JCManager.Shared().MediaDevice.stopInput(input);
                            }
                            ConfEngine.EnableUploadAudioStream(false);
                            ViewModel.MicOn = false;
                        }
                        if (ViewModel.SpeakerOn && JCManager.Shared().GetOutput(JCManager.Shared().DefaultOutputId) == null)
                        {
                            JCManager.Shared().MediaDevice.stopOutput();
                            ViewModel.SpeakerOn = false;
                        }
                    }));
                };
                _removeWatcher.Start();
            }
        }

        /// <summary>
        /// Stops and drops both watchers; a watcher that was never started is skipped.
        /// </summary>
        private void RemoveDeviceWatcher()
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

        private ManagementEventWatcher _insertWatcher;
        private ManagementEventWatcher _removeWatcher;
        /// <summary>
        /// Set while StartVideo waits for an asynchronous camera refresh; further StartVideo calls
        /// return at once until the callback clears it.
        /// </summary>
        private bool _cameraRefreshing;
        /// <summary>
        /// Per-folder counters for numbered recordings, plus the timestamp that names the current
        /// recording folder; StartRecord resets all three when it has to create a new folder.
        /// </summary>
        private int _videoRecordCount;
        private int _audioRecordCount;
        private string _timeString;
        /// <summary>
        /// Push-to-talk state: set by the first space press that arms the mic timer and cleared on
        /// release, so repeated key-down events while the key is held are ignored.
        /// </summary>
        private bool isSpaceKeyDown;
        private DispatcherTimer _handUpRingAlertTimer;
        /// <summary>
        /// Non-modal prompts shown when the host asks this user to unmute or to turn on the camera.
        /// While one is open, StartAudio or StartVideo skip the permission refusal; closing a
        /// prompt sets its field back to null.
        /// </summary>
        private JMMessageBox _hostUnmuteWindow;
        private JMMessageBox _hostOpenVideoWindow;

        //开会，加入会议
        public bool Start(string meetingPwd, string displayName)
        {
            // Creates a new conference. Options are string pairs: the password and display name
            // only when given, and a resolution cap, where 1080P is lowered to 720P unless the
            // account allows 1080P. They also carry the AV1 flag as "1" or "0", a capacity and
            // sender limit both taken from the account, and the expand JSON. An accepted request
            // sets State to Creating, and the outcome arrives in JoinEvent; without an engine the
            // method returns false and leaves State unchanged.
            if (_confEngine == null)
            {
                return false;
            }
            Dictionary<string, string> opts = new Dictionary<string, string>();
            if (!String.IsNullOrEmpty(meetingPwd))
            {
                opts.Add("Password", meetingPwd);
            }
            if (!String.IsNullOrEmpty(displayName))
            {
                opts.Add("ParticipantDisplayName", displayName);
            }
            JMSetting.JMSettingMaxResolution maxRes = JMSetting.Shard().MaxResolution;
            if (maxRes == JMSetting.JMSettingMaxResolution.MaxResolution1080P && !JCAccountManager.Shared.Is1080P)
            {
                maxRes = JMSetting.JMSettingMaxResolution.MaxResolution720P;
            }
            opts.Add("MaxResolution", ((int)maxRes).ToString());
            opts.Add("AV1Encode", JMSetting.Shard().IsAV1 ? "1" : "0");
            opts.Add("Capacity", JCAccountManager.Shared.MaxCapacity);
            opts.Add("MaxSender", JCAccountManager.Shared.MaxCapacity);
            opts.Add("ConfExpand", GetConfExpandJson());

            bool started = _confEngine.Start("0", true, opts);
            if (started)
            {
                State = JMMeetingState.Creating;
                return started;
            }
            State = JMMeetingState.CreateFail;
            return started;
        }

        /// <summary>
        /// Produces JSON with the account capacity under the videoCount key and the client user id
        /// under "phone"; IsAbleToSendVideo reads the same key from the conference's Extra.
        /// </summary>
        private string GetConfExpandJson()
        {
            JObject b = new JObject
            {
                { VideoCount, JCAccountManager.Shared.MaxCapacity },
                { "phone", JCManager.Shared().Client.userId }
            };
            return b.ToString();
        }

        /// <summary>
        /// Joins an existing meeting by id. Unlike Start, 1080P is always lowered to 720P here, and
        /// the options ask for VideoSquare, refuse terminated conferences and allow joining before
        /// the chairman. MeetingId and DisplayName are stored before the request, so they are set
        /// even if the join fails. Success only means the request was accepted: State becomes
        /// Joining until JoinEvent arrives.
        /// </summary>
        public bool Join(string meetingId, string meetingPwd, string displayName)
        {
            this.MeetingId = meetingId;
            this.DisplayName = displayName;
            Dictionary<string, string> opts = new Dictionary<string, string>();
            opts.Add("VideoSquare", "1");
            JMSetting.JMSettingMaxResolution maxRes = JMSetting.Shard().MaxResolution;
            if (maxRes == JMSetting.JMSettingMaxResolution.MaxResolution1080P)
            {
                maxRes = JMSetting.JMSettingMaxResolution.MaxResolution720P;
            }
            opts.Add("MaxResolution", ((int)maxRes).ToString());
            opts.Add("AV1Encode", JMSetting.Shard().IsAV1 ? "1" : "0");
            if (!String.IsNullOrEmpty(meetingPwd))
            {
                opts.Add("Password", meetingPwd);
            }
            if (!String.IsNullOrEmpty(displayName))
            {
                opts.Add("ParticipantDisplayName", displayName);
            }
            opts.Add("CanJoinTerminatedConf", "0");
            opts.Add("CanJoinBeforeChairman", "1");

            opts.Add("Capacity", JCAccountManager.Shared.MaxCapacity);
            opts.Add("MaxSender", JCAccountManager.Shared.MaxCapacity);

            bool ret = _confEngine.Join(meetingId, true, opts);
            if (ret)
            {
                State = JMMeetingState.Joining;
                return ret;
            }
            State = JMMeetingState.JoinFail;
            return ret;
        }

        //离开会议
        public bool Leave()
        {
            // Asks the engine to leave. State becomes Leaving only when the request is accepted,
            // and LeaveEvent later turns that into DidLeave.
            bool ret = _confEngine.Leave2();
            if (ret)
            {
                State = JMMeetingState.Leaving;
            }
            return ret;
        }

        //结束会议
        public bool Terminate()
        {
            // Asks the engine to stop the conference. An accepted request sets Terminating, which
            // LeaveEvent turns into DidTerminate.
            bool ret = _confEngine.Stop();
            if (ret)
            {
                State = JMMeetingState.Terminating;
            }
            return ret;
        }

        /// <summary>
        /// Turns the local microphone on and works only while Joined. With the check on (the
        /// default), unmuting is allowed for the chairman, when participants may unmute themselves,
        /// or while the host's unmute prompt is open. In that case the server mute is cleared if
        /// set and the prompt is closed; otherwise a warning is shown and false is returned. With
        /// the check off, the server unmute is always sent. Then the input device is opened or
        /// switched, upload is enabled, and MicOn follows the upload result.
        /// </summary>
        public bool StartAudio(bool isNeedCheckAllowUnmute = true)
        {
            if (State != JMMeetingState.Joined)
            {
                return false;
            }
            if (isNeedCheckAllowUnmute)
            {
                if (IsChairman || ConfEngine.ConferenceInfo.AllowParticipantUnmute || _hostUnmuteWindow != null)
                {
                    if (ConfInfo.SelfParticipant.IsMute)
                    {
                        ConfEngine.Mute(false, ConfInfo.SelfParticipant.UserId);
                    }
                    if (_hostUnmuteWindow != null)
                    {
                        _hostUnmuteWindow.Close();
                    }
                }
                else
                {
                    string icon = "pack://application:,,,/Res/MeetingIcon/warning_28.png";
                    string talk = string.Format(Strings.CannotUnmuteYourselfDescription);
                    int index = WindowsApi.GetScreenIndex(new WindowInteropHelper(_meetingWindow).Handle);
                    MessageWindow.ShowOnWindow(_meetingWindow, icon, talk);
                    return false;
                }
            }
            else
            {
                ConfEngine.Mute(false, ConfInfo.SelfParticipant.UserId);
            }
            // This device check runs after any server-side unmute, so the unmute request may
            // already have been sent when the method returns false here.
            if (!JCManager.Shared().HasInputDevice)
            {
                JMMessageBox.Show((Window)null, "未检测到麦克风，请确保您的麦克风连接正确", null,
              MessageBoxButton.OK);
                return false;
            }
            // With no input running, the default input is started. With one running, it is
            // replaced only when its id differs from the current default input's id.
            if (JCManager.Shared().MediaDevice.StartedAudioInputs.Count == 0)
            {
                JCMediaDeviceInput input = JCManager.Shared().DefaultInput();
                if (input == null)
                {
                    JMMessageBox.Show((Window)null, "开启麦克风失败，请在设置中选择其他麦克风", null,
                    MessageBoxButton.OK);
                    return false;
                }
                if (!JCManager.Shared().MediaDevice.startInput(input))
                {
                    JMMessageBox.Show((Window)null, "开启麦克风失败，请在设置中选择其他麦克风", null,
                MessageBoxButton.OK);
                    return false;
                }
            }
            else //如果选择了音频设备
            {
                JCMediaDeviceInput curInput = JCManager.Shared().MediaDevice.StartedAudioInputs.First();
                JCMediaDeviceInput input = JCManager.Shared().DefaultInput();
                if (input == null)
                {
                    JMMessageBox.Show((Window)null, "开启麦克风失败，请在设置中选择其他麦克风", null,
                    MessageBoxButton.OK);
                    return false;
                }
                MtcUtil.Mtc_AnyLogInfoStr("ConfWindow", "btnSelfAudioControl_Click curInput=" + curInput.inputId + "input=" + input.inputId);
                if (curInput.inputId != input.inputId)
                {
                    JCManager.Shared().MediaDevice.stopInput(curInput);
                    if (!JCManager.Shared().MediaDevice.startInput(input))
                    {
                        JMMessageBox.Show((Window)null, "开启麦克风失败，请在设置中选择其他麦克风", null,
                MessageBoxButton.OK);
                        return false;
                    }
                }
            }
            // Counter shared through the settings singleton; StopAudio stops the input device only
            // when the counter falls back to 0. It is incremented before the upload result is
            // known.
            JMSetting.Shard().MicrophoneCount++;
            bool ret = ConfEngine.EnableUploadAudioStream(true);
            ViewModel.MicOn = ret;

            return ret;
        }

        /// <summary>
        /// Always turns off upload and MicOn and returns true. The shared counter is decremented
        /// only when MicOn was set, so repeated calls do not lower it further, and the default
        /// input is stopped when the counter reaches exactly 0.
        /// </summary>
        public bool StopAudio()
        {
            if (ViewModel.MicOn)
            {
                JMSetting.Shard().MicrophoneCount--;
                if (JMSetting.Shard().MicrophoneCount == 0)
                {
                    JCManager.Shared().MediaDevice.stopInput(JCManager.Shared().DefaultInput());
                }
            }
            ConfEngine.EnableUploadAudioStream(false);
            ViewModel.MicOn = false;
            return true;
        }

        /// <summary>
        /// Decides whether to open the camera on entry. Without a conference UUID, the user's
        /// preset decides. With one, a meeting log for this conference number that the local user
        /// created decides through HostVideoOpen; otherwise the preset decides. StartVideo runs
        /// with its permission check off.
        /// </summary>
        public void StartVideoBeforeJoin()
        {
            if (String.IsNullOrEmpty(ConfInfo.ConfUuid))
            {
                if (Presetting.Cameraon)
                {
                    StartVideo();
                }
            }
            else
            {
                JMMeetingLog log = JMMeetingManager.Shared.DequeueMeetingLogFromDataSource(ConfInfo.ConfNumber);
                if (log != null)
                {
                    if (log.CreatorIsMyself)
                    {
                        if (log.HostVideoOpen)
                        {
                            StartVideo();
                        }
                    }
                    else
                    {
                        if (Presetting.Cameraon)
                        {
                            StartVideo();
                        }
                    }
                }
                else
                {
                    if (Presetting.Cameraon)
                    {
                        StartVideo();
                    }
                }
            }
        }

        /// <summary>
        /// Counts the participants currently sending video and compares that with the videoCount
        /// value in the conference's Extra JSON; if Extra can't be parsed or lacks the key, the
        /// limit is 50. With a limit of 25, a new sender is allowed while 24 are sending (24 &lt;
        /// 25) but refused once 25 are (25 &lt; 25 is false).
        /// </summary>
        private bool IsAbleToSendVideo()
        {
            var sendVideoUserList = ConfInfo.Participants.Where(participant => participant.IsVideo);
            if (sendVideoUserList == null)
            {
                return true;
            }
            try
            {
                JObject jsonObj = JObject.Parse(ConfInfo.Extra);
                return sendVideoUserList.Count() < jsonObj[VideoCount].ToObject<int>();
            }
            catch
            {
                return sendVideoUserList.Count() < 50;
            }
        }

        /// <summary>
        /// Turns the local camera on in two stages: first on the server, then on the device. With
        /// the check on, the allowed cases mirror StartAudio (chairman, participants may open
        /// video, or the host prompt is open); the prompt is closed, and the server is asked only
        /// if the local user isn't already marked as sending video. With the check off, the server
        /// is always asked. In both cases the request is refused with a warning when
        /// IsAbleToSendVideo reports the sender limit reached.
        /// </summary>
        public void StartVideo(bool isNeedCheckAllowOpenVideo = false)
        {
            if (_cameraRefreshing)
            {
                return;
            }
            if (isNeedCheckAllowOpenVideo)
            {
                if (IsChairman || ConfEngine.ConferenceInfo.AllowParticipantOpenVideo || _hostOpenVideoWindow != null)
                {
                    if (_hostOpenVideoWindow != null)
                    {
                        _hostOpenVideoWindow.Close();
                    }
                    if (IsAbleToSendVideo())
                    {
                        if (!ConfInfo.SelfParticipant.IsVideo)
                        {
                            ConfEngine.EnableParticipantVideo(ConfInfo.SelfParticipant.UserId, true);
                        }
                    }
                    else
                    {
                        MessageWindow.ShowWarningOnWindow(MeetingWindow, Strings.Get("STRING_Max50SendersCanNotOpenCamera"));
                        return;
                    }
                }
                else
                {
                    int index = WindowsApi.GetScreenIndex(new WindowInteropHelper(_meetingWindow).Handle);
                    string icon = "pack://application:,,,/Res/MeetingIcon/warning_28.png";
                    string talk = string.Format(Strings.Get("STRING_CannotOpenYourCameraDescription"));
                    MessageWindow.ShowOnWindow(_meetingWindow, icon, talk);
                    return;
                }
            }
            else
            {
                if (IsAbleToSendVideo())
                {
                    ConfEngine.EnableParticipantVideo(ConfInfo.SelfParticipant.UserId, true);
                }
                else
                {
                    MessageWindow.ShowWarningOnWindow(MeetingWindow, Strings.Get("STRING_Max50SendersCanNotOpenCamera"));
                    return;
                }
            }
            // Opens the default camera only when the media layer reports none open, then enables
            // upload and sets CameraOn. CameraRenderCount is incremented at the end even if
            // starting the camera failed, but not when there is no default camera, because that
            // case returns earlier.
            Action startCamera = () =>
            {
                if (!JCManager.Shared().MediaDevice.cameraOpen)
                {
                    JCMediaDeviceCamera camera = JCManager.Shared().DefaultCamera();
                    if (camera == null)
                    {
                        JMMessageBox.Show((Window)null, "开启摄像头失败，请在设置中选择其他摄像头", null,
                    MessageBoxButton.OK);
                        return;
                    }
                    if ( JCManager.Shared().MediaDevice.startCamera(camera) ==true)
                    {
                        ConfEngine.EnableUploadVideoStream(true);
                        ViewModel.CameraOn = true;
                    }
                    else
                    {
                        JMMessageBox.Show((Window)null, "开启摄像头失败，请在设置中选择其他摄像头", null,
                    MessageBoxButton.OK);
                    }
                }
                else
                {
                    ConfEngine.EnableUploadVideoStream(true);
                    ViewModel.CameraOn = true;
                }
                JMSetting.Shard().CameraRenderCount++;
            };
            // An empty device list triggers an asynchronous refresh, and the camera starts in the
            // callback only if the refresh finds devices; _cameraRefreshing blocks overlapping
            // calls in the meantime.
            if (JCManager.Shared().CameraDevices.Count == 0)
            {
                _cameraRefreshing = true;
                JCManager.Shared().MediaDevice.RefreshCameraDevice((List<JCMediaDeviceCamera> list) =>
                {
                    _cameraRefreshing = false;
                    JCManager.Shared().CameraDevices = list; //刷新摄像头列表
                    if (list.Count > 0)
                    {
                        startCamera();
                    }
                    else
                    {
                        JMMessageBox.Show((Window)null, "未检测到摄像头，请确保您的摄像头连接正确", null,
                    MessageBoxButton.OK);
                    }
                });
            }
            else
            {
                startCamera();
            }
        }

        public void StopVideo()
        {
            // Unlike StopAudio, this decrements the camera counter on every call and stops the
            // camera only when the counter lands exactly on 0; upload and CameraOn are always
            // turned off.
            JMSetting.Shard().CameraRenderCount--;
            if (JMSetting.Shard().CameraRenderCount == 0)
            {
                JCManager.Shared().MediaDevice.stopCamera();
            }
            ConfEngine.EnableUploadVideoStream(false);
            ViewModel.CameraOn = false;
        }

        //开始本地录制
        public void StartRecord(bool onlyRecordAudio)
        {
            // Starts a local recording only while Joined and not already recording. Files go into
            // RecordDir\<time> <AppName> <conference number>, and that folder is reused while it
            // exists, so successive recordings in one meeting are numbered one after another. When
            // the folder doesn't exist, including on the first call when _timeString is still
            // null, a new timestamped folder is created and both counters are reset.
            if (State != JMMeetingState.Joined)
            {
                return;
            }

            if (ConfInfo.LocalRecording)
            {
                return;
            }
            string extension = "mp4";
            if (onlyRecordAudio)
            {
                extension = "aac";
            }
            string dir = JMSetting.Shard().RecordDir + string.Format("\\{0} {1} {2}",
                _timeString, Strings.AppName, ConfInfo.ConfNumber);
            if (!Directory.Exists(dir))
            {
                _timeString = DateTime.Now.ToString("yyyy-MM-dd HH.mm.ss");
                dir = JMSetting.Shard().RecordDir + string.Format("\\{0} {1} {2}",
                _timeString, Strings.AppName, ConfInfo.ConfNumber);
                Directory.CreateDirectory(dir);
                _videoRecordCount = 0;
                _audioRecordCount = 0;
            }
            // Audio and video recordings keep separate counters, padded to two digits: the first
            // audio file is record_01.aac and the tenth video file is record_10.mp4.
            string file = "";
            if (onlyRecordAudio)
            {
                //文件名+序号, 序号用0填充
                file = string.Format("record_{0,2:D2}.{1}", _audioRecordCount + 1, extension);
                _audioRecordCount++;
            }
            else
            {
                file = string.Format("record_{0,2:D2}.{1}", _videoRecordCount + 1, extension);
                _videoRecordCount++;
            }
            string path = Path.Combine(dir, file);
            ConfEngine.StartLocalRecord(path, onlyRecordAudio);


            // Saves the folder of the recording just started in settings.
            JMSetting.Shard().RecordDirWhenRecordStart = dir;
            ViewModel.OnlyRecordAudio = onlyRecordAudio;
            ViewModel.RecordOn = true;
            string talk = onlyRecordAudio ? Strings.AudioRecordingStart : Strings.VideoRecordingStart;
            string icon = onlyRecordAudio ? "pack://application:,,,/Res/MeetingIcon/audio_recording_28.png" : "pack://application:,,,/Res/MeetingIcon/video_recording_28.png";
            int index = WindowsApi.GetScreenIndex(new WindowInteropHelper(_meetingWindow).Handle);
            MessageWindow.ShowOnWindow(_meetingWindow, icon, talk);
        }

        //停止本地录制
        public void StopRecord()
        {
            // Stops only while Joined and when the engine reports a local recording; the finish
            // toast uses the icon and text for the mode that StartRecord saved in the view model.
            if (State != JMMeetingState.Joined)
            {
                return;
            }
            if (!ConfInfo.LocalRecording)
            {
                return;
            }
            ConfEngine.StopLocalRecord();
            ViewModel.RecordOn = false;
            int screenIndex = WindowsApi.GetScreenIndex(new WindowInteropHelper(_meetingWindow).Handle);
            string icon = ViewModel.OnlyRecordAudio ?
                "pack://application:,,,/Res/MeetingIcon/audio_recording_28.png" : "pack://application:,,,/Res/MeetingIcon/video_recording_28.png";

            string talk = ViewModel.OnlyRecordAudio ? Strings.AudioRecordingFinished : Strings.VideoRecordingFinished;
            MessageWindow.ShowOnWindow(_meetingWindow, icon, talk, 3, true);
        }

        #endregion

        #region 加入时各方预存的资料

        /// <summary>
        /// Publishes the account's authenticated real name, or an empty string, as this
        /// participant's expand info under MemberRealName; JoinEvent calls this after a direct
        /// join.
        /// </summary>
        private void UpdateMyRealName()
        {

            JObject json = new JObject();
            string realName = "";

            if (!String.IsNullOrEmpty(JCAccountManager.Shared.AuthRealName))
            {
                realName = JCAccountManager.Shared.AuthRealName;
            }
            json.Add(MemberRealName, realName);
            ConfEngine.UpdateParticipantExpandInfo(json.ToString());
        }
        #endregion
        #region “离开/结束会议”，处理逻辑相关的

        /// <summary>
        /// Runs when the session reaches Joined. It passes fixed audio-processing values and the
        /// aspect-ratio choice to the engine, starts the speaker, refreshes the view model and
        /// installs the push-to-talk key hook.
        /// </summary>
        private void DoWhenJoined()
        {
            MtcConf2.Mtc_Conf2DspSetAecMode(3);
            if (JMSetting.Shard().AspectRatio ==
                JMSetting.JMSettingAspectRatio.Auto)
            {
                MtcConf2.Mtc_Conf2SetAdaptiveAspect((uint)ConfInfo.MtcConfId(), 1, 16f / 9); //分辨率比例适应
            }
            else
            {
                MtcConf2.Mtc_Conf2SetAdaptiveAspect((uint)ConfInfo.MtcConfId(), 1, 1f);
            }
            MtcConf2.Mtc_Conf2DspSetRxAnr((uint)ConfInfo.MtcConfId(), 1, 3);
            MtcCallDb.Mtc_CallDbSetAnrMode(3);
            MtcCallDb.Mtc_CallDbSetAudioQos(1, 1, 1, 1);
            StartDevice();
            ViewModel.UpdateInfo(this);

            AddKeyHook();
        }
        /// <summary>
        /// Removes any existing hook first, so calling this twice never leaves two hooks installed;
        /// the handler delegates are kept in fields so RemoveKeyHook can detach them.
        /// </summary>
        private void AddKeyHook()
        {
            RemoveKeyHook();
            _keyDownEventHandeler = new System.Windows.Forms.KeyEventHandler(hook_KeyDown);
            _keyUpEventHandeler = new System.Windows.Forms.KeyEventHandler(hook_KeyUp);
            k_hook = new KeyboardHook();
            k_hook.KeyDownEvent += _keyDownEventHandeler;//事件
            k_hook.KeyUpEvent += _keyUpEventHandeler;//事件
            k_hook.Start();//安装钩子
        }

        private void RemoveKeyHook()
        {
            if (_keyDownEventHandeler != null || _keyUpEventHandeler != null)
            {
                k_hook.KeyDownEvent -= _keyDownEventHandeler;//取消事件
                k_hook.KeyUpEvent -= _keyUpEventHandeler;//取消事件
                _keyDownEventHandeler = null;
                _keyUpEventHandeler = null;
                k_hook.Stop();
                k_hook = null;
            }
        }

        /// <summary>
        /// Push-to-talk: a space press arms a one-shot 200 ms timer, unless a text box has focus,
        /// the mic is already on, the setting is off or space is already held. If space is still
        /// held and the mic still off when the timer fires, StartAudio runs with the permission
        /// check, so a tap shorter than 200 ms never opens the mic.
        /// </summary>
        private void hook_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //檢查按下的按鍵
            if (e.KeyCode == System.Windows.Forms.Keys.Space)
            {
                if (isSpaceKeyDown ||
                    System.Windows.Input.Keyboard.FocusedElement is TextBox ||
                    ViewModel.MicOn ||
                    !JMSetting.Shard().IsClickSpaceToTurnOnMic) return;
                isSpaceKeyDown = true;
                DispatcherTimer timer = new DispatcherTimer();
                timer.Interval = TimeSpan.FromMilliseconds(200);
                timer.Tick += (object o, EventArgs e1) =>
                {
                    if (isSpaceKeyDown && ViewModel.MicOff)
                    {
                        StartAudio();
                    }
                    timer.Stop();
                };
                timer.Start();
            }
        }

        /// <summary>
        /// Releasing space after an armed press turns the mic off if it is on, whether the timer
        /// opened it or something else did while the key was held.
        /// </summary>
        private void hook_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Space && isSpaceKeyDown)
            {
                isSpaceKeyDown = false;
                if (ViewModel.MicOn)
                {
                    StopAudio();
                }
            }
        }

        /// <summary>
        /// Cleanup on leaving: devices, any local share, the statistics and settings windows, the
        /// hand-raise ring and the key hook.
        /// </summary>
        private void DoWhenLeaved()
        {
            StopDevice();
            StopShare();
            CloseStatisticsWindow();
            JMSetting.CloseSettingWindow();
            HandUpAlertRingStop();
            RemoveKeyHook();
        }

        /// <summary>
        /// Starts the default speaker; SpeakerOn shows whether it started, while SpeakerCount is
        /// incremented either way.
        /// </summary>
        private void StartDevice()
        {
            bool ret = false;
            JCMediaDeviceOutput output = JCManager.Shared().DefaultOutput();
            if (output != null)
            {
                ret =JCManager.Shared().MediaDevice.startOutput(output);
            }
            ViewModel.SpeakerOn = ret;
            JMSetting.Shard().SpeakerCount++;
        }

        /// <summary>
        /// Stops the camera unconditionally and the speaker when its counter reaches 0, and turns
        /// audio off. It then sets all three shared device counters to 0, so the next meeting
        /// starts counting from zero.
        /// </summary>
        private void StopDevice()
        {
            JCManager.Shared().MediaDevice.stopCamera();
            JMSetting.Shard().SpeakerCount--;
            if (JMSetting.Shard().SpeakerCount == 0)
            {
                JCManager.Shared().MediaDevice.stopOutput();
            }
            StopAudio();
            JMSetting.Shard().CameraRenderCount = 0;
            JMSetting.Shard().MicrophoneCount = 0;
            JMSetting.Shard().SpeakerCount = 0;
        }
        #endregion





        #region IM聊天相关
        /// <summary>
        /// Chat list that the UI binds to; it holds both messages and the time-separator items that
        /// AddImMsgModel inserts.
        /// </summary>
        private ObservableCollection<JMMeetingImMsgModel> _imMsgDataSource = new ObservableCollection<JMMeetingImMsgModel>();
        public ObservableCollection<JMMeetingImMsgModel> ImMsgDataSource { get { return _imMsgDataSource; } }

        /// <summary>
        /// A null or empty toUserId sends to everyone; any other value sends a private message, and
        /// the recipient must be in the member list. The engine returns an operation id, and -1
        /// means the send was refused, in which case nothing is added. The id is stored as the
        /// message Cookie so SendChatInfoEvent can later mark success or failure.
        /// </summary>
        public void SendChatInfo(string content, string toUserId)
        {
            int operationId = _confEngine.SendChatInfo(content, toUserId);
            if (operationId != -1)
            {
                JMMeetingImMsgModel model = new JMMeetingImMsgModel(content, true);
                model.PeerUserId = toUserId;
                if (!String.IsNullOrEmpty(toUserId)) //私聊参会者
                {
                    model.PeerUserIsVerified = DequeueMemberModelFromDataSource(toUserId).IsVerified;
                }
                else
                {
                    model.PeerUserIsVerified = true;
                }
                model.IsPublicOrPrivate = String.IsNullOrEmpty(toUserId);
                model.Cookie = operationId;
                AddImMsgModel(model);
            }
        }

        /// <summary>
        /// Resends only messages that this client sent. The message gets a new operation id and
        /// timestamp and is moved to the end of the list. Before it is removed, the next message
        /// takes over its name visibility if both belong to the same run, so that run keeps its
        /// visible name.
        /// </summary>
        public void ResendChatInfo(JMMeetingImMsgModel m)
        {
            if (!m.IsSendOrReceived)
            {
                return;
            }
            int operationId = _confEngine.SendChatInfo(m.Content, m.PeerUserId);
            if (operationId != -1)
            {
                m.Cookie = operationId;
                m.Timestamp = TimeUtil.Convert2Timestamp(DateTime.Now);
                if (_imMsgDataSource.Contains(m))
                {
                    int index = _imMsgDataSource.IndexOf(m);
                    if (index + 1 < _imMsgDataSource.Count)
                    {
                        JMMeetingImMsgModel temp = _imMsgDataSource[index + 1];
                        if (IsSamePersonWithAnotherMsg(m, temp))
                        {
                            temp.PeerDisplayNameVisibility = m.PeerDisplayNameVisibility;
                        }
                    }
                    _imMsgDataSource.Remove(m);
                }
                AddImMsgModel(m);
            }
        }

        /// <summary>
        /// Appends a message and first adds a time-separator item when the list is empty or enough
        /// time has passed since the last item.
        /// </summary>
        private void AddImMsgModel(JMMeetingImMsgModel m)
        {
            if (m == null)
            {
                return;
            }
            if (_imMsgDataSource.Count == 0)
            {
                JMMeetingImMsgModel model = new JMMeetingImMsgModel(m.Timestamp);
                _imMsgDataSource.Add(model);
            }
            else
            {
                JMMeetingImMsgModel last = _imMsgDataSource.Last();
                // Timestamps are compared in milliseconds, so the gap is 180000. With the last
                // item at 10:00:00, a message at 10:02:59 is appended directly, while one at
                // 10:03:00 gets a separator first.
                int min3 = 3 * 60 * 1000;
                if (m.Timestamp - last.Timestamp >= min3)
                {
                    JMMeetingImMsgModel model = new JMMeetingImMsgModel(m.Timestamp);
                    _imMsgDataSource.Add(model);
                }
            }

            //获取发送者的头像、昵称
            MemberViewModel memberModel = DequeueMemberModelFromDataSource(m.PeerUserId);
            // A peer found among the members supplies the display name; anything else, including
            // public sends with no peer id, is labelled with the localized "Everyone" string.
            if (memberModel != null)
            {
                m.PeerDisplayName = memberModel.DisplayName;
            }
            else
            {
                m.PeerDisplayName = Strings.Get("STRING_Everyone");
            }

            // When this message continues a run from the same side, the avatar moves from the
            // previous message to this one and the name is hidden. As a result, only the last
            // message of a run shows the avatar and only the first shows the name, and a time
            // separator always breaks a run.
            JMMeetingImMsgModel anotherModel = _imMsgDataSource.Last();
            if (IsSamePersonWithAnotherMsg(m, anotherModel))
            {
                m.AvatarSource = anotherModel.AvatarSource;
                anotherModel.AvatarSource = null;
                m.PeerDisplayNameVisibility = Visibility.Collapsed;
            }
            else
            {
                m.PeerDisplayNameVisibility = Visibility.Visible;
                // Only received messages get a member avatar; sent messages start without one.
                if (!m.IsSendOrReceived)
                {
                    if (memberModel != null)
                    {
                        m.AvatarSource = memberModel.AvatarSourceSize36;
                    }
                }
            }

            _imMsgDataSource.Add(m);
        }

        /// <summary>
        /// Time separators never match. Two sent messages match when both are public, or both are
        /// private to the same peer. Two received messages match when they come from the same
        /// sender and are both public or both private.
        /// </summary>
        private bool IsSamePersonWithAnotherMsg(JMMeetingImMsgModel model, JMMeetingImMsgModel anotherModel)
        {
            if (model.Type == IMMsgType.MsgTypeTime || anotherModel.Type == IMMsgType.MsgTypeTime)
            {
                return false;
            }
            if (model.IsSendOrReceived && anotherModel.IsSendOrReceived)
            {
                //都发送
                if (model.IsPublicOrPrivate && anotherModel.IsPublicOrPrivate)
                {
                    return true;
                }
                if (!model.IsPublicOrPrivate && !anotherModel.IsPublicOrPrivate &&
                    model.PeerUserId == anotherModel.PeerUserId)
                {
                    return true;
                }
            }
            if (!model.IsSendOrReceived && !anotherModel.IsSendOrReceived &&
                    model.PeerUserId == anotherModel.PeerUserId && model.IsPublicOrPrivate == anotherModel.IsPublicOrPrivate)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Plays the water-drip ring from the application's Res\Ring folder and stops it after 0.5
        /// seconds; while the stop timer exists, further calls are ignored, so overlapping hand
        /// raises don't restart the sound.
        /// </summary>
        private void HandUpAlertRingPlay()
        {
            if (_handUpRingAlertTimer == null)
            {
                _handUpRingAlertTimer = new DispatcherTimer();
                _handUpRingAlertTimer.Interval = TimeSpan.FromSeconds(0.5);
                _handUpRingAlertTimer.Tick += (object o, EventArgs ee) =>
                {

                    HandUpAlertRingStop();
                };
                _handUpRingAlertTimer.Start();
                MtcRing.Mtc_RingPlayX(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\Res\\Ring\\Water_Drip.wav", 70);
            }
        }

        /// <summary>
        /// Stops the timer and the ring, and does nothing when no ring is playing, so DoWhenLeaved
        /// can call it at any time.
        /// </summary>
        private void HandUpAlertRingStop()
        {
            if (_handUpRingAlertTimer != null)
            {
                _handUpRingAlertTimer.Stop();
                _handUpRingAlertTimer = null;
                MtcRing.Mtc_RingStopX();
            }
        }
        #endregion

        #region 相关会议界面的方法
        /// <summary>
        /// On success the conference number becomes MeetingId, and the session either waits for the
        /// chairman or completes the join. On failure the state becomes CreateFail when a create
        /// was pending and JoinFail otherwise. The window is told in both cases.
        /// </summary>
        public void JoinEvent(bool result, int reason)
        {
            if (result)
            {
                MeetingId = ConfInfo.ConfNumber;
                // If the conference forbids joining before the chairman and the local user isn't
                // chairman, the session waits; ParticipantJoinEvent completes the join when the
                // chairman arrives.
                if (!ConfInfo.AllowJoinBeforeChairman && !IsChairman)
                {
                    State = JMMeetingState.Waiting;
                }
                else
                {
                    State = JMMeetingState.Joined;

                    LoadMemberData();
                    DoWhenJoined();
                    UpdateMyRealName();

                }
            }
            else
            {
                if (State == JMMeetingState.Creating)
                {
                    State = JMMeetingState.CreateFail;
                }
                else
                {
                    State = JMMeetingState.JoinFail;
                }
            }
            if (_meetingWindow != null)
            {
                _meetingWindow.JoinEvent(result, reason);
            }
            // A failure ends the session here, after the window has been told.
            if (!result)
            {
                Dispose();
            }
        }

        /// <summary>
        /// Maps the pending state to its final one: Leaving becomes DidLeave, Terminating becomes
        /// DidTerminate, and any other state becomes Ended. Local cleanup runs before the window is
        /// told, JoinedDuration is read from the window after its own handling, and Dispose then
        /// releases the rest.
        /// </summary>
        public void LeaveEvent(int reason)
        {
            if (this.State == JMMeetingState.Leaving)
            {
                State = JMMeetingState.DidLeave;
            }
            else if (State == JMMeetingState.Terminating)
            {
                State = JMMeetingState.DidTerminate;
            }
            else
            {
                State = JMMeetingState.Ended;
            }
            DoWhenLeaved();
            if (_meetingWindow != null)
            {
                _meetingWindow.LeaveEvent(reason);
                JoinedDuration = _meetingWindow.DurationTime;
            }
            Dispose();
        }

        /// <summary>
        /// While Waiting, the chairman's arrival completes the join: members are loaded, the joined
        /// setup runs, the window gets a state change instead of a participant event, and the
        /// method returns. Otherwise the participant is added if new, passed to the window and
        /// announced when join and leave reminders are on.
        /// </summary>
        public void ParticipantJoinEvent(JCConferenceParticipant p)
        {
            if (State == JMMeetingState.Waiting && p.IsChairman)
            {
                State = JMMeetingState.Joined;

                LoadMemberData();
                DoWhenJoined();
                if (_meetingWindow != null)
                {
                    _meetingWindow.MeetingStateChaned(JMMeetingState.Waiting, JMMeetingState.Joined);
                }
                return;
            }
            if (DequeueMemberModelFromDataSource(p.UserId) == null)
            {
                AddMemberModel(p);
            }
            if (_meetingWindow != null)
            {
                _meetingWindow.ParticipantJoinEvent(p);
                if (JMSetting.Shard().IsParticipantJoinOrLeaveRemindOn)
                {
                    string icon = "pack://application:,,,/Res/MeetingIcon/join-meeting-56.png";
                    string talk = string.Format(Strings.Get("STRING_JoinMeetingFormat"), p.DisplayName);
                    MessageWindow.ShowOnWindow(_meetingWindow, icon, talk);
                }
            }
        }

        public void ParticipantLeaveEvent(JCConferenceParticipant p)
        {
            // The model is removed first. A member that the local user kicked then gets a
            // removal-success toast instead of the usual leave toast, which only appears when
            // reminders are on.
            RemoveMemberModel(p.UserId);
            if (_kickedMembers.Contains(p.UserId))
            {
                _kickedMembers.Remove(p.UserId);
                string icon = "pack://application:,,,/Res/MeetingIcon/success-56.png";
                string talk = string.Format(Strings.Get("STRING_HostRemoveSucceedFromat"), p.DisplayName);
                MessageWindow.ShowOnWindow(_meetingWindow, icon, talk);
            }
            else if (JMSetting.Shard().IsParticipantJoinOrLeaveRemindOn)
            {
                string icon = "pack://application:,,,/Res/MeetingIcon/left-meeting-28.png";
                string talk = string.Format(Strings.Get("STRING_LeaveMeetingFormat"), p.DisplayName);
                MessageWindow.ShowOnWindow(_meetingWindow, icon, talk);
            }
            if (_meetingWindow != null)
            {
                _meetingWindow.ParticipantLeaveEvent(p);
            }
        }

        /// <summary>
        /// Refreshes an existing model, or adds one for a participant not yet listed, before
        /// forwarding the update.
        /// </summary>
        public void ParticipantUpdateEvent(JCConferenceParticipant p, JCConferenceParticipantChangedParam changedParam)
        {
            MemberViewModel m = DequeueMemberModelFromDataSource(p.UserId);
            if (m != null)
            {
                m.UpdateInfo(p);
            }
            else
            {
                AddMemberModel(p);
            }
            if (_meetingWindow != null)
            {
                _meetingWindow.ParticipantUpdateEvent(p, changedParam);
            }
        }

        /// <summary>
        /// Highlights one active speaker with a border of thickness 2. The loudest participant
        /// marked talking in this batch is the candidate. The current speaker is replaced only when
        /// gone or silent, or when the candidate is more than 10 louder: a current speaker at 40
        /// keeps the border against 48 but loses it to 55. An empty batch only re-applies the
        /// border and forwards to the window.
        /// </summary>
        public void ParticipantVolumeChangedEvent(List<JCConferenceParticipant> memberList)
        {
            if (memberList.Count > 0)
            {
                JCConferenceParticipant selectMember = null;
                int maxVolume = -1;
                foreach (JCConferenceParticipant p in memberList)
                {
                    if (p.IsTalking && p.Volume > maxVolume)
                    {
                        maxVolume = p.Volume;
                        selectMember = p;
                    }
                }
                // The old border is cleared first and re-applied below to whoever ends up
                // selected, which may be the same member.
                MemberViewModel m = DequeueMemberModelFromDataSource(_maxVolumeUserId);
                if (m != null)
                {
                    m.BorderThickness = new Thickness(0);
                }
                // With no talking candidate, the highlight is kept while the current speaker is
                // still marked talking and cleared otherwise.
                if (selectMember == null || selectMember.Volume == 0)
                {

                    JCConferenceParticipant p = ConfInfo.Participant(_maxVolumeUserId);
                    if (p == null || !p.IsTalking)
                    {
                        _maxVolumeUserId = null;
                    }
                }
                else
                {
                    JCConferenceParticipant lastParticipant = ConfInfo.Participant(_maxVolumeUserId);
                    if (lastParticipant == null || lastParticipant.Volume == 0)
                    {
                        _maxVolumeUserId = selectMember.UserId;
                    }
                    else
                    {
                        if (selectMember.Volume - lastParticipant.Volume > 10)
                        {
                            _maxVolumeUserId = selectMember.UserId;
                        }
                    }
                }
            }
            MemberViewModel model = DequeueMemberModelFromDataSource(_maxVolumeUserId);
            if (model != null)
            {
                model.BorderThickness = new Thickness(2);
            }
            if (_meetingWindow != null)
            {
                _meetingWindow.ParticipantVolumeChangedEvent(memberList);
            }

        }

        /// <summary>
        /// Copies network status onto known members; unknown ones are skipped, and the window is
        /// not notified.
        /// </summary>
        public void ParticipantNetChangedEvent(List<JCConferenceParticipant> memberList)
        {
            foreach (JCConferenceParticipant p in memberList)
            {
                MemberViewModel m = DequeueMemberModelFromDataSource(p.UserId);
                if (m != null)
                {
                    m.NetStatus = p.NetStatus;
                }
            }
        }

        /// <summary>
        /// Picks the alert for a new host from the conference flags: all audio muted and all video
        /// off, only audio muted, only video off, or a short toast when none of these applies.
        /// </summary>
        private void ShowWindowWhenBecomeHost(string preDisplayName)
        {
            if (ConfInfo.AllMute && !ConfInfo.AllVideo)
            {
                BecomeHostAlert.ShowMuteAllVideoAndAudioWindow(this, preDisplayName);
            }
            else if (ConfInfo.AllMute)
            {
                BecomeHostAlert.ShowMuteAllAudioWindow(this, preDisplayName);
            }
            else if (!ConfInfo.AllVideo)
            {

                BecomeHostAlert.ShowMuteAllVideoWindow(this, preDisplayName);
            }
            else
            {
                string icon = "pack://application:,,,/Res/MeetingIcon/host_change.png";
                int index = WindowsApi.GetScreenIndex(new WindowInteropHelper(_meetingWindow).Handle);
                MessageWindow.ShowOnWindow(_meetingWindow, icon, Strings.YouAreHostNow, 2);
            }
        }

        /// <summary>
        /// Handles conference commands by type, updating local models and devices first, and then
        /// forwards the command to the window. The chairman's early returns in MemberMute,
        /// MemberVideoMute and ChatPermissionChanged skip that forwarding.
        /// </summary>
        public void CommandReceivedEvent(JCConferenceCommandInfo commandInfo)
        {
            if (commandInfo.Type == JCConferenceCommandInfoType.ChairmanChanged)
            {
                String oldChairmanUserId = "";
                String newChairmanUserId = "";
                ViewModel.UpdateInfo(this);
                // The participant whose IsChairman flag is set goes into oldChairmanUserId and the
                // other into newChairmanUserId; the code below uses these two variables as
                // assigned.
                foreach (JCConferenceParticipant p in commandInfo.ChangedParticipants)
                {
                    if (p.IsChairman)
                    {
                        oldChairmanUserId = p.UserId;
                    }
                    else
                    {
                        newChairmanUserId = p.UserId;
                    }
                }
                
                MemberViewModel oldChairman = null;
                MemberViewModel newChairman = null;
                int index = 0;
                for (int i = 0; i < _memberDataSource.Count; i += 1)
                {
                    MemberViewModel m = _memberDataSource[i];
                    if (m.UserId == oldChairmanUserId)
                    {
                        oldChairman = m;
                        index = i;
                    }
                    else if (m.UserId == newChairmanUserId)
                    {
                        newChairman = m;
                    }
                }
                // The model for oldChairmanUserId gets IsHost and is moved to index 1, right after
                // self, when it sits further down; the model for newChairmanUserId loses IsHost.
                if (oldChairman != null)
                {
                    oldChairman.IsHost = true;
                }
                if (newChairman != null)
                {
                    newChairman.IsHost = false;
                }
                if (index > 1)
                {
                    _memberDataSource.Move(index, 1);
                }
                // When the local user is the one stored in oldChairmanUserId, a raised hand is
                // lowered and the host alert names the other participant.
                if (ConfInfo.SelfParticipant.UserId.Equals(oldChairmanUserId))
                {
                    if (ConfInfo.SelfParticipant.IsHandUp)
                    {
                        ConfEngine.handUpParticipant(new List<string>() { ConfInfo.SelfParticipant.UserId }, false);
                    }

                    string preDisplayName = DequeueMemberModelFromDataSource(newChairmanUserId).DisplayName;
                    ShowWindowWhenBecomeHost(preDisplayName);
                }
                else if (ConfInfo.SelfParticipant.UserId.Equals(newChairmanUserId))
                {
                    // Here the local user is the one stored in newChairmanUserId. The toast names
                    // the other participant, local recording is stopped, and audio or video is
                    // turned off when the conference has all-mute set or all-video cleared.
                    string icon = "pack://application:,,,/Res/MeetingIcon/host_change.png";
                    int windowInex = WindowsApi.GetScreenIndex(new WindowInteropHelper(_meetingWindow).Handle);
                    string talk = string.Format(Strings.IsHostNowFormat, oldChairman.DisplayName);
                    MessageWindow.ShowOnWindow(_meetingWindow, icon, talk, 2);
                    if (ViewModel.RecordOn)
                    {
                        StopRecord();
                    }
                    if (ConfInfo.AllMute)
                    {
                        StopAudio();
                    }
                    if (!ConfInfo.AllVideo)
                    {
                        StopVideo();
                    }
                }
            }
            else if (commandInfo.Type == JCConferenceCommandInfoType.MemberMute)
            {
                // A chairman only refreshes the mic indicator. For anyone else, the entry for the
                // local user is found. A mute stops local audio and shows a warning when only one
                // participant changed. An unmute made by someone else, while the user isn't
                // sending audio and only one participant changed, opens the host's unmute prompt.
                if (ConfInfo.SelfParticipant.IsChairman)
                {
                    ViewModel.UpdateMicStatus(this);
                    return;
                }
                else
                {
                    foreach (JCConferenceParticipant p in commandInfo.ChangedParticipants)
                    {
                        if (p.UserId == ConfInfo.SelfParticipant.UserId)
                        {
                            if (p.IsMute)
                            {
                                if (commandInfo.ChangedParticipants.Count == 1)
                                {
                                    MessageWindow.ShowWarningOnWindow(MeetingWindow, Strings.MutedDescription);
                                }
                                StopAudio();
                            }
                            if (commandInfo.OperatorUserId != ConfInfo.SelfParticipant.UserId &&
                                !p.IsMute && !ConfInfo.SelfParticipant.IsAudio && commandInfo.ChangedParticipants.Count == 1)
                            {
                                ShowHostUnmuteWindow();
                                break;
                            }
                            break;
                        }
                    }
                }
            }
            else if (commandInfo.Type == JCConferenceCommandInfoType.ConfAudioMuteAll)
            {
                // Only mute-all is acted on here, and only for non-chairmen; lifting mute-all
                // turns nothing on.
                if (commandInfo.ChangedConfInfo.AllMute)
                {
                    if (!ConfInfo.SelfParticipant.IsChairman)
                    {
                        MessageWindow.ShowWarningOnWindow(MeetingWindow, Strings.Get("STRING_HostMuteAllAudio"));
                        StopAudio();
                    }
                }
            }
            else if (commandInfo.Type == JCConferenceCommandInfoType.MemberVideoMute)
            {
                // Mirrors MemberMute for video. A chairman returns early. For the local user,
                // being switched off stops upload and the camera with a warning; a single
                // switch-on by someone else, while the user isn't sending video, opens the host's
                // camera prompt.
                if (ConfInfo.SelfParticipant.IsChairman)
                {
                    return;
                }
                foreach (JCConferenceParticipant p in commandInfo.ChangedParticipants)
                {
                    if (p.UserId == ConfInfo.SelfParticipant.UserId)
                    {
                        if (p.IsVideo)
                        {
                            ConfEngine.EnableUploadVideoStream(false);
                            MessageWindow.ShowWarningOnWindow(MeetingWindow, Strings.Get("STRING_MutedVideoDescription"));
                            StopVideo();
                        }

                        if (commandInfo.OperatorUserId != ConfInfo.SelfParticipant.UserId &&
                            !p.IsVideo && ! ConfInfo.SelfParticipant.IsVideo && commandInfo.ChangedParticipants.Count == 1)
                        {

                            ShowHostOpenVideoWindow();
                            break;
                        }
                        break;
                    }
                }
            }
            else if (commandInfo.Type == JCConferenceCommandInfoType.ConfVideoMuteAll)
            {
                // Only the all-video-off direction is acted on, and only for non-chairmen; it
                // stops upload and the camera.
                if (!commandInfo.ChangedConfInfo.AllVideo)
                {
                    if (!ConfInfo.SelfParticipant.IsChairman)
                    {
                        ConfEngine.EnableUploadVideoStream(false);
                        MessageWindow.ShowWarningOnWindow(MeetingWindow, Strings.Get("STRING_HostMuteAllVideo"));
                        StopVideo();
                    }
                }
            }
            else if (commandInfo.Type == JCConferenceCommandInfoType.ScreenShareChanged)
            {
                // When the engine lists the local user as sharer, the floating control menu is
                // created once on the share's screen; otherwise, if a local capture is still
                // active, the local share is stopped.
                if (ShareScreenByMyself) //是我自己共享的屏幕
                {
                    if (_shareCtrlMenu == null)
                    {
                        _shareCtrlMenu = new ScreenShareControlMenu();
                        _shareCtrlMenu.ViewModel = ViewModel;
                        _shareCtrlMenu.ScreenIndex = _screenIndex;
                        _shareCtrlMenu.ButtonAction += ShareMenuButton_Click;
                        _shareCtrlMenu.Show();
                    }
                }
                else if (!String.IsNullOrEmpty(_screenCaptureId))
                {
                    StopShare();
                }
            }
            else if (commandInfo.Type == JCConferenceCommandInfoType.ConfLockToggle)
            {
                if (commandInfo.ChangedConfInfo.Lock) //会议被加锁就显示会议已锁定的弹框
                {
                    int windowIndex = WindowsApi.GetScreenIndex(new WindowInteropHelper(_meetingWindow).Handle);
                    string icon = "pack://application:,,,/Res/MeetingIcon/lock.png";
                    MessageWindow.ShowOnWindow(_meetingWindow, icon, Strings.MeetingLocked, 2);
                }
                else
                {
                    int index = WindowsApi.GetScreenIndex(new WindowInteropHelper(_meetingWindow).Handle);
                    string icon = "pack://application:,,,/Res/MeetingIcon/unlock.png";
                    MessageWindow.ShowOnWindow(_meetingWindow, icon, Strings.UnlockMeeting, 2);
                }
            }
            else if (commandInfo.Type == JCConferenceCommandInfoType.MemberHandUp)
            {
                // Updates the hand state of known members. For a chairman, each raised hand shows
                // a toast, marked when the member is unverified, and one ring plays for the whole
                // batch when IsHandUpRemind is on.
                bool playRing = false;
                foreach (JCConferenceParticipant p in commandInfo.ChangedParticipants)
                {
                    MemberViewModel m = DequeueMemberModelFromDataSource(p.UserId);
                    if (m != null)
                    {
                        m.IsHandUp = p.IsHandUp;
                        if (p.IsHandUp && IsChairman)
                        {
                            playRing = true;
                            string icon = "pack://application:,,,/Res/MeetingIcon/list-raise-hand-48.png";
                            string talk = string.Format(Strings.MemberRaiseHandFormat, m.DisplayName);
                            if (m.IsVerified == false)
                            {
                                talk = string.Format(Strings.MemberRaiseHandFormat, m.DisplayName + Strings.Get("STRING_UnverifiedWithBracket"));
                            }
                            MessageWindow.ShowOnWindow(_meetingWindow, icon, talk, 2);
                        }
                    }
                }
                if (playRing && IsHandUpRemind)
                {
                    HandUpAlertRingPlay();
                }
            }
            else if (commandInfo.Type == JCConferenceCommandInfoType.MemberDisplayNameChanged)
            {
                UpdateMemberDisplayName(commandInfo.ChangedParticipants);
            }
            else if (commandInfo.Type == JCConferenceCommandInfoType.MemberRenameSucceed)
            {
                string icon = "pack://application:,,,/Res/MeetingIcon/success-56.png";
                MessageWindow.ShowOnWindow(_meetingWindow, icon, Strings.RenameSuccess);
            }
            else if (commandInfo.Type == JCConferenceCommandInfoType.MemberRenameFail)
            {
                string icon = "pack://application:,,,/Res/MeetingIcon/warning_28.png";
                MessageWindow.ShowOnWindow(_meetingWindow, icon, Strings.RenameFail);
            }
            else if (commandInfo.Type == JCConferenceCommandInfoType.ChatPermissionChanged)
            {
                // Chat-restriction toasts are shown only to participants; a permission type other
                // than the three listed shows nothing.
                if (IsChairman)
                {
                    return;
                }
                string strToast = "";
                if (commandInfo.ChangedConfInfo.ChatPermissionType == JCConferenceChatPermissionType.ForbidChat)
                {
                    strToast = Strings.Get("STRING_ForbidChat");
                }
                else if (commandInfo.ChangedConfInfo.ChatPermissionType == JCConferenceChatPermissionType.ChatWithHostOnly)
                {
                    strToast = Strings.Get("STRING_ChatWithHostOnly");
                }
                else if (commandInfo.ChangedConfInfo.ChatPermissionType == JCConferenceChatPermissionType.PublicChatOnly)
                {
                    strToast = Strings.Get("STRING_PublicChatOnly");
                }
                if (!string.IsNullOrEmpty(strToast))
                {
                    MessageWindow.Show("pack://application:,,,/Res/MeetingIcon/warning_28.png",
                        strToast, 3, _meetingWindow);
                }
            }

            if (_meetingWindow != null)
            {
                _meetingWindow.CommandReceivedEvent(commandInfo);
            }
        }

        /// <summary>
        /// Replaces any open prompt with a new non-modal one. Closing it sets the field back to
        /// null, and confirming calls StartAudio with the permission check off.
        /// </summary>
        private void ShowHostUnmuteWindow()
        {
            if (_hostUnmuteWindow != null)
            {
                _hostUnmuteWindow.Close();
            }
            _hostUnmuteWindow = JMMessageBox.ShowWithoutDialog(_meetingWindow, Strings.HostUnmuteYourMicrophoneDescription,
                              null, MessageBoxButton.OKCancel, null, Strings.Unmute);
            _hostUnmuteWindow.Closed += (object sender, EventArgs e) =>
            {
                _hostUnmuteWindow = null;
            };
            _hostUnmuteWindow.OKorCancelButtonAction += (bool isUnmute) =>
            {
                if (isUnmute)
                {
                    StartAudio(false);
                }
            };
        }

        /// <summary>
        /// Same pattern for the camera request; confirming calls StartVideo with default arguments,
        /// which skips the permission check but still enforces the sender limit.
        /// </summary>
        private void ShowHostOpenVideoWindow()
        {
            if(_hostOpenVideoWindow != null)
            {
                _hostOpenVideoWindow.Close();
            }
            _hostOpenVideoWindow = JMMessageBox.ShowWithoutDialog(_meetingWindow, Strings.Get("STRING_HostOpenYourCameraDescription"),
                              null, MessageBoxButton.OKCancel, null, Strings.Get("STRING_TurnOnVideo"));
            _hostOpenVideoWindow.Closed += (object sender, EventArgs e) =>
            {
                _hostOpenVideoWindow = null;
            };
            _hostOpenVideoWindow.OKorCancelButtonAction += (bool isOpenVideo) =>
            {
                if (isOpenVideo)
                {
                    StartVideo();
                }
            };
        }

        string _uploadLogString = "uploadLog";
        /// <summary>
        /// A chairman also broadcasts the description as an uploadLog message, which
        /// MessageReceivedEvent on other clients honours only when the sender is chairman, so their
        /// logs are uploaded too. The local upload is headed by the meeting id, the user's own
        /// display name and the description.
        /// </summary>
        public void UploadLog(string msg)
        {
            if (IsChairman)
            {
                ConfEngine.SendMessage(_uploadLogString, msg, null);
            }
            JCSDK.JCTool.JCLog.uploadLog(String.Format("会议号：{0}\n名字：{1}\n问题描述：{2}",
                MeetingId, ConfInfo.SelfParticipant.DisplayName, msg));

        }

        /// <summary>
        /// Forwards every message to the window first. For uploadLog messages from a participant
        /// that the engine marks as chairman, it uploads this client's log with the received
        /// description; such messages from unknown senders or non-chairmen are ignored.
        /// </summary>
        public void MessageReceivedEvent(String type, String content, String fromUserId)
        {
            if (_meetingWindow != null)
            {
                _meetingWindow.MessageReceivedEvent(type, content, fromUserId);
            }

            if (type == _uploadLogString)
            {
                JCConferenceParticipant sender = ConfInfo == null ? null : ConfInfo.Participant(fromUserId);
                if (sender != null && sender.IsChairman)
                {
                    JCSDK.JCTool.JCLog.uploadLog(String.Format("会议号：{0}\n名字：{1}\n问题描述：{2}",
                        MeetingId, ConfInfo.SelfParticipant.DisplayName, content));
                }

            }
        }

        /// <summary>
        /// Marks the send result on the message whose Cookie equals the operation id returned by
        /// SendChatInfo or ResendChatInfo; ids not found are ignored.
        /// </summary>
        public void SendChatInfoEvent(int operationId, bool succ, JCConferenceReason reason)
        {
            var list = _imMsgDataSource.Where(m => m.Cookie == operationId);
            if (list != null && list.Count() > 0)
            {
                list.First().SendResult = succ;
            }
        }

        /// <summary>
        /// Adds a received message, copying the sender's verified flag when the sender is a known
        /// member. When the chat room isn't open, the unread count rises and the share control
        /// menu, if present, is expanded.
        /// </summary>
        public void ChatInfoReceivedEvent(String content, String fromUserId, bool publicOrPrivateChat)
        {
            //处理业务逻辑
            JMMeetingImMsgModel model = new JMMeetingImMsgModel(content, false);
            model.PeerUserId = fromUserId;
            MemberViewModel fromMember = DequeueMemberModelFromDataSource(fromUserId);
            if (fromMember != null)
            {
                model.PeerUserIsVerified = fromMember.IsVerified;
            }
            model.IsPublicOrPrivate = publicOrPrivateChat;
            AddImMsgModel(model);

            if (!ViewModel.ChatRoomOn)
            {
                ViewModel.UnreadCount++;
                if (_shareCtrlMenu != null)
                {
                    _shareCtrlMenu.Unshrink();
                }
            }

            if (_meetingWindow != null)
            {
                _meetingWindow.ChatInfoReceivedEvent(content, fromUserId, publicOrPrivateChat);
            }
        }
        #endregion
    }
}
