/*
 * Wraps one conference SDK instance behind a shared manager that is created on first use. The host
 * calls Init once with a client and media device. After that, JoinMeeting or CreateMeeting opens a
 * conference window that drives the conference. Because the manager is the SDK's callback target,
 * SDK notifications arrive in the on... methods, which mostly re-raise them as C# events for the
 * interface. It also keeps an observable list of reserved meetings that refresh and start
 * callbacks update by conference number and re-sort after each change. Destroy releases the SDK so
 * Init can run again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using SelmeVex;
using SelmeVex.AboutMessenger;
using GalaSoft.MvvmLight.Messaging;
using Newtonsoft.Json.Linq;
using PelleLin.Src.Conference;
using JCSDK;
using Newtonsoft.Json;
using PelleLin.Src.Conference.Base;
using PelleLin.Src.Conference.Base.Model;
using static JCSDK.JCConference;
using static JCSDK.JCMediaDevice;
using static JCSDK.JCClient;
using PelleLin.Src.Conference.Doodle;
using Zenvato.Mtc;
using PelleLin.Src.Conference.Main;
using PelleLin.Src.RemoteDesktop;
using PelleLin.Src.Conference.Main.Model;

namespace PelleLin.Src.Conference
{
    /// <summary>
    /// Init passes this instance to JCConference.Create as the callback target, so the SDK reports
    /// events by calling the on... methods below.
    /// </summary>
    class JCConfManager : JCConferenceCallback
    {
        /// <summary>
        /// MVVM Light default messenger; onConferenceJoin sends JoinedResponse through it with the
        /// token "OnJoin", so receivers must register with that same token to get it.
        /// </summary>
        private readonly IMessenger _messenger = Messenger.Default;
        /// <summary>
        /// Reserved meetings shown to the interface; lookups match entries by MeetingId, and
        /// SortReserveConfDataSource reorders the list after every change.
        /// </summary>
        private ObservableCollection<ConfInfoModel> mConfSource = new ObservableCollection<ConfInfoModel>();

        /// <summary>
        /// Null until Init succeeds and again after Destroy; members that read Conference assume
        /// Init has run.
        /// </summary>
        private JCConference _conference;
        /// <summary>
        /// Created on each successful join and cleared on leave, so it is null outside a meeting.
        /// </summary>
        private DoodlePresenter _doodlePresenter;

        public JCConference Conference
        {
            get
            {
                return _conference;
            }
        } 

        /// <summary>
        /// Single instance, created on the first read of Shared.
        /// </summary>
        private static JCConfManager _manager;

        public bool OpenWhiteBoardAfterClosed { set; get; }

        //for test
        public static readonly bool TestRemoteDesktopFeatures = false;

        public static readonly string RequestScreenShare = "RequestScreenShare";
        public static readonly string RejectScreenShare = "RejectScreenShare";

        /// <summary>
        /// Private so instances come only from Shared.
        /// </summary>
        private JCConfManager() { }

        public static JCConfManager Shared
        {
            get
            {
                if (_manager != null)
                    return _manager;
                _manager = new JCConfManager();
                return _manager;
            }
        }

        // 初始化 JCConference
        public void Init(JCClient client, JCMediaDevice mediaDevice)
        {
            // Repeated calls keep the first conference; once Destroy has nulled it, a new one can
            // be created.
            if (_conference != null)
                return;

            if (client == null || mediaDevice == null)
                return;

            // Registers this manager for SDK callbacks, so later events land in the on... methods
            // of this class.
            _conference = JCConference.Create(client, mediaDevice, this);
            _conference.SetUserUid(true);

            JCRemoteDesktop.Init();
        }

        public DoodlePresenter DoodlePresenter
        {
            get
            {
                return _doodlePresenter;
            }
        }

        public string DefaultPassword
        {
            get
            {
                return "123456";
            }
        }

        public void Destroy()
        {
            // Remote desktop is released before the conference, the reverse of the order in Init.
            JCRemoteDesktop.Destroy();

            if (_conference != null)
            {
                JCConference.Destroy();
                // Nulling the field lets a later Init build a fresh conference.
                _conference = null;
            }
        }
        /// <summary>
        /// Reflects whether a conference window is open, not the SDK's connection state, so it
        /// turns true as soon as JoinMeeting or CreateMeeting shows the window.
        /// </summary>
        public bool InMeeting
        {
            get
            {
                return ConferenceWindow.CurrentWindow() != null;
            }
        }

        /// <summary>
        /// Returns false while a conference window is already open. Otherwise, true means only that
        /// a window was opened and asked to create the conference; the join result is reported
        /// separately through onConferenceJoin.
        /// </summary>
        public bool JoinMeeting(string meetingId, string password, string name)
        {
            if (InMeeting)
                return false;

            ConferenceWindow window = new ConferenceWindow();
            (window as Window).Show();

            string args1 = meetingId;
            // Dashes are stripped, so a grouped number such as 123-456-789 is passed on as
            // 123456789; meetingId must not be null because Contains is called on it.
            if (meetingId.Contains("-"))
            {
                args1 = meetingId.Replace("-", "");
            }
            window.CreateConf(args1, password, name, false, 64, 0);
            return true;
        }

        public bool CreateMeeting()
        {
            if (InMeeting)
                return false;

            ConferenceWindow window = new ConferenceWindow();
            (window as Window).Show();

            // A new meeting uses the saved anonymous nickname as display name and no password.
            string name = SelmeVex.Properties.Settings.Default.AnonymousJoinNickname;
            window.CreateConf("0", null, name, false, 64, 0);
            return true;
        }

        public ObservableCollection<ConfInfoModel> ReserveConfDataSource
        {
            get { return mConfSource; }
        }

        /// <summary>
        /// Looks up, without removing, the first entry whose MeetingId equals confId; null, empty
        /// or unknown ids give null. Callers use it to find an existing entry before updating it in
        /// place.
        /// </summary>
        public ConfInfoModel DequeueReserveConfFromDataSource(string confId)
        {
            if (string.IsNullOrEmpty(confId))
                return null;

            if (!mConfSource.Any((m) => m.MeetingId == confId))
                return null;

            ConfInfoModel info = null;
            foreach (ConfInfoModel m in mConfSource)
            {
                if (string.Equals(m.MeetingId, confId))
                {
                    info = m;
                    break;
                }
            }
            return info;
        }

        private void ResetReserveConfJoined()
        {
            // Clears the joined flag on the entry last marked by SetReserveConfJoined or by a
            // refresh, then re-sorts so the entry leaves the front; the reference itself is kept.
            if (_joinedReserveConf != null)
            {
                _joinedReserveConf.IsJoined = false;
                SortReserveConfDataSource();
            }
        }

        public void SetReserveConfJoined(string confNum)
        {
            // An unknown number leaves _joinedReserveConf null and the list unchanged, and does
            // not clear a joined flag set earlier on another entry.
            _joinedReserveConf = DequeueReserveConfFromDataSource(confNum);
            if (_joinedReserveConf != null)
            {
                _joinedReserveConf.IsJoined = true;
                SortReserveConfDataSource();
            }
        }

        private string JoinedConfNumber()
        {
            // Empty when there is no conference info, so outside a meeting it matches only an
            // entry whose MeetingId is empty.
            string conferenceNum = "";
            JCConferenceInfo info = Conference.ConferenceInfo;
            if (info != null && !string.IsNullOrEmpty(info.ConfNumber))
            {
                conferenceNum = info.ConfNumber;
            }
            return conferenceNum;
        }

        public int RefreshReservedConf()
        {
            // Passes the time from the last successful refresh result, which starts at 0; the
            // SDK's answer arrives in onRefreshReservedConfResult.
            return _conference.RefreshReservedConf(_lastUpdateTime);
        }

        public void SortReserveConfDataSource()
        {
            // Sorts newest CreateTime first, then regroups by ConferenceType; LINQ OrderBy is
            // stable, so the time order survives inside each type. Example: A(type 0, time 5),
            // B(type 1, time 9), C(type 0, time 7) becomes B, C, A by time and C, A, B by type.
            if (mConfSource != null && mConfSource.Count > 0)
            {
                ObservableCollection<ConfInfoModel> tempList = new ObservableCollection<ConfInfoModel>(
                    (new ObservableCollection<ConfInfoModel>(mConfSource.OrderByDescending(item => item.CreateTime))).OrderBy(item => item.ConferenceType));

                // The collection is cleared and refilled rather than replaced, so bindings keep
                // the same instance and receive Reset and Add notifications.
                mConfSource.Clear();
                foreach (ConfInfoModel i in tempList)
                {
                    if (i.IsJoined)
                    {
                        // Joined entries are pulled to the front; in the example, if A is joined
                        // the result is A, C, B. Several joined entries would appear in reverse of
                        // their sorted order.
                        mConfSource.Insert(0, i);
                    }
                    else
                    {
                        mConfSource.Add(i);
                    }
                }
            }
        }

        /// <summary>
        /// Time passed to RefreshReservedConf; only a successful refresh result replaces it.
        /// </summary>
        private long _lastUpdateTime = 0;
        /// <summary>
        /// Entry currently flagged as joined; leaving the conference clears its flag through
        /// ResetReserveConfJoined.
        /// </summary>
        private ConfInfoModel _joinedReserveConf;
        private const string ConfInviteKey = "ConfInviteKey";
        /// <summary>
        /// Returns a one-key JSON object whose value is the text true or false, not a JSON boolean;
        /// send=true gives ConfInviteKey mapped to "true", so readers must compare strings.
        /// </summary>
        public string ConfInviteToString(bool send)
        {
            string str = "";
            if (send)
            {
                str = "true";
            }
            else
            {
                str = "false";
            }

            JObject errObj = new JObject
            {
                { ConfInviteKey, str }
            };

            return errObj.ToString();
        }

        /*接口描述 获取参会人信息接口
        * 功能描述：如果用户ID为本方ID，返回本方信息
        */
        public JCConferenceParticipant GetParticipant(string userId)
        {
            // No conference info yet gives null; Conference itself is dereferenced, so Init must
            // have run.
            if (Conference.ConferenceInfo == null)
                return null;

            return Conference.ConferenceInfo.Participant(userId);
        }
    
        /*接口描述 获取本方是否是主持人接口
        * 1结果说明：本方是否主持人
        */
        public bool SelfIsChairman()
        {
            // Outside a meeting, when there is no conference info, the answer is false.
            if (Conference.ConferenceInfo != null)
            {
                return Conference.ConferenceInfo.SelfParticipant.IsChairman;
            }
            return false;
        }

        private void SetAudioAnrMode()
        {
            /* MtcCallDb.Mtc_CallDbSetAnrMode 是推荐设置接口 */
            MtcCallDb.Mtc_CallDbSetAnrMode(3);

            /* 设置音频QOS等级 */
            MtcCallDb.Mtc_CallDbSetAudioQos(1, 1, 1, 1);
        }

        public delegate void OnJoinEvent(bool result, int reason);
        public event OnJoinEvent JoinEvent;

        /* 离开会议回调*/
        public delegate void OnLeaveEvent(int reason);
        public event OnLeaveEvent LeaveEvent;

        /* 已经加入会议的成员进入时的回调*/
        public delegate void OnParticipantJoinEvent(JCConferenceParticipant participant);
        public event OnParticipantJoinEvent ParticipantJoinEvent;


        /* 成员离开时回调*/
        public delegate void OnParticipantLeftEvent(JCConferenceParticipant participant);
        public event OnParticipantLeftEvent ParticipantLeftEvent;

        /* 成员信息更新回调，包括昵称、多方状态、电话模式状态等*/
        public delegate void OnParticipantUpdateEvent(JCConferenceParticipant participant, JCConferenceParticipantChangedParam changedParam);
        public event OnParticipantUpdateEvent ParticipantUpdateEvent;

        /* 会议锁定回调*/
        public delegate void OnConfLockEvent(JCConferenceCommandInfo info);
        public event OnConfLockEvent ConfLockEvent;

        /* 全员禁音回调*/
        public delegate void OnAllMuteEvent();
        public event OnAllMuteEvent AllMuteEvent;

        /* 主持人变化回调*/
        public delegate void OnChangeCharimanEvent(String currentChairmanUserId, String preChairmanUserId, String operatorUserId);
        public event OnChangeCharimanEvent ChangeCharimanEvent;

        /* 有人开始共享桌面时的回调*/
        public delegate void OnScreenShareStartEvent();
        public event OnScreenShareStartEvent ScreenShareStartEvent;

        /* 有人停止共享桌面时的回调*/
        public delegate void OnScreenShareStopEvent();
        public event OnScreenShareStopEvent ScreenShareStopEvent;

        /* 会议自定义扩展字段改变通知*/
        public delegate void OnConfCustomPropertyChangedEvent();
        public event OnConfCustomPropertyChangedEvent ConfCustomPropertyChangedEvent;

        /* 重点关注回调*/
        public delegate void OnFocusEvent(List<string> focus, List<string> cancel);
        public event OnFocusEvent FocusEvent;

        /* 入会名单成员变更回调 （主持人模式有效）*/
        public delegate void OnCandidatesChangedEvent(List<string> add, List<string> remove);
        public event OnCandidatesChangedEvent CandidatesChangedEvent;

        /* 取消预约会议回调*/
        public void onCancelReserveResult(int operationId, bool succ, int reason) { }

        /* 查询正在进行的会议回调*/
        public delegate void OnQueryGoingConfEvent(int operationId, bool result, int reason, JCConferenceInfo conferenceInfo);
        public event OnQueryGoingConfEvent QueryGoingConfEvent;

        /*接收邀请 入会回调*/
        public delegate void OnConfInviteReceivedEvent(string inviter, string confNumber, string confPassword);
        public event OnConfInviteReceivedEvent ConfInviteReceivedEvent;

        /* 会议消息回调*/
        public delegate void OnConfMessageReceivedEvent(string type, string content, string fromUserId);
        public event OnConfMessageReceivedEvent ConfMessageReceivedEvent;

        /* 预订会议回调*/
        public delegate void OnReserveEvent(int operationId, bool succ, int reason, JCConferenceReserveInfo info);
        public event OnReserveEvent ReserveEvent;

        /*查询日程回调*/
        public delegate void OnQueryReservedConfEvent(int operationId, bool result, int reason, JCConferenceQueryConfResult confResult);
        public event OnQueryReservedConfEvent QueryReservedConfEvent;

        /* 变更主持人回调*/
        public void onChangeChairmanResult(int operationId, bool succ, int reason) { }

        /*会议被邀请入会回调*/
        public void onInviteReceived(JCConferenceInfo confInfo, JCConferenceParticipant inviter, JCConferenceInviteInfo userInfo)
        {
            // Fires only when a handler is attached. It passes the inviter's display name with the
            // conference number and password, which a handler can hand to JoinMeeting.
            if ((ConfInviteReceivedEvent != null))
                this.ConfInviteReceivedEvent(inviter.DisplayName, confInfo.ConfNumber, confInfo.Password);
        }

        /*预约会议发起回调*/
        public void onReserveConfStart(JCConferenceReserveInfo reserveInfo)
        {
            // An existing entry with this number is switched to the ongoing type; otherwise a new
            // entry is built from the reserve info and appended. The re-sort then places it within
            // the ongoing type's group.
            ConfInfoModel info = DequeueReserveConfFromDataSource(reserveInfo.ConfNumber);
            if (info != null)
            {
                info.ConferenceType = ConfInfoModel.ConfType.OnGoingConf;
            }
            else
            {
                info = ConfInfoModel.GetInstance(reserveInfo);
                mConfSource.Add(info);
            }
            SortReserveConfDataSource();
        }

        /*收到会议权限类型信息回调*/
        public void onCommandReceivedResult(JCConferenceCommandInfo commandInfo)
        {
            // Dispatches on the command type to the matching event; each event fires only when a
            // handler is attached, and command types not listed here are ignored.
            if (JCConferenceCommandInfoType.JCConferenceCommandInfoTypeLock == commandInfo.Type)
            {
                if (this.ConfLockEvent != null)
                {
                    this.ConfLockEvent(commandInfo);
                }
            }
            else if (JCConferenceCommandInfoType.JCConferenceCommandInfoTypeMuteAll == commandInfo.Type)
            {
                if (this.AllMuteEvent != null)
                {
                    this.AllMuteEvent();
                }
            }
            else if (JCConferenceCommandInfoType.JCConferenceCommandInfoTypeChangeChairman == commandInfo.Type)
            {
                if (this.ChangeCharimanEvent != null)
                {
                    // The chairman change payload supplies both the new and the previous chairman,
                    // plus the user who made the change.
                    String currentChairmanUserId = commandInfo.CommandChangeChairman.CurrentChairmanUserId;
                    String preChairmanUserId = commandInfo.CommandChangeChairman.PreviousChairmanUserId;
                    this.ChangeCharimanEvent(currentChairmanUserId, preChairmanUserId, commandInfo.OperatorUserId);
                }
            }
            else if (JCConferenceCommandInfoType.JCConferenceCommandInfoTypeCustomProperty == commandInfo.Type)
            {
                if (this.ConfCustomPropertyChangedEvent != null)
                {
                    this.ConfCustomPropertyChangedEvent();
                }
            }
            else if (JCConferenceCommandInfoType.JCConferenceCommandInfoTypeShareStart == commandInfo.Type)
            {
                if (this.ScreenShareStartEvent != null)
                {
                    this.ScreenShareStartEvent();
                }
            }
            else if (JCConferenceCommandInfoType.JCConferenceCommandInfoTypeShareStop == commandInfo.Type)
            {
                if (this.ScreenShareStopEvent != null)
                {
                    this.ScreenShareStopEvent();
                }
            }
            else if (JCConferenceCommandInfoType.JCConferenceCommandInfoTypeFocus == commandInfo.Type)
            {
                if (this.FocusEvent != null)
                {
                    this.FocusEvent(commandInfo.CommandFocus.FocusParticipantUserId, commandInfo.CommandFocus.CancelFocusParticipantUserId);
                }
            }
            else if(JCConferenceCommandInfoType.JCConferenceCommandInfoTypeHandUp == commandInfo.Type)
            {
                HandUpEvent?.Invoke(commandInfo.CommandHandUp);
            }
            else if(JCConferenceCommandInfoType.JCConferenceCommandInfoTypeChangeRole == commandInfo.Type)
            {
                ChangeRoleEvent?.Invoke(commandInfo.CommandChangeRole);
            }
        }

        /*入会回调*/
        public void onConferenceJoin(bool result, int reason)
        {
            // On success, audio processing is configured and a fresh DoodlePresenter is created
            // before any handler runs, so JoinEvent and OnJoin receivers can use it; a failed join
            // creates no presenter.
            if (result)
            {
                MtcConf2.Mtc_Conf2DspSetAecMode(3);
                SetAudioAnrMode();
                _doodlePresenter = new DoodlePresenter();
            }

            if (this.JoinEvent != null)
            {
                this.JoinEvent(result, reason);
            }

            // Sent whether or not the join succeeded, carrying the same result and reason given to
            // JoinEvent.
            _messenger.Send(new JoinedResponse(result, reason), "OnJoin");
        }

        /*离开会议回调*/
        public void onConferenceLeave(int reason)
        {
            // LeaveEvent fires before the joined flag is reset and the presenter cleared, so
            // handlers still see the meeting's entry flagged and DoodlePresenter present.
            if (this.LeaveEvent != null)
            {
                this.LeaveEvent(reason);
            }

            this.ResetReserveConfJoined();

            // Cleared and dropped so the next join starts with a new presenter.
            if (_doodlePresenter != null)
            {
                _doodlePresenter.Clear();
                _doodlePresenter = null;
            }
        }

        /*已经加入会议的成员进入时的回调 接口说明：
        * 1）结果说明：已经加入会议的成员进入时的回调
        * 2）回调描述：成员加入会议，已经在会议的人会收到此回调
        */
        public void onConferenceParticipantJoin(JCConferenceParticipant participant)
        {
            if (this.ParticipantJoinEvent != null)
            {
                this.ParticipantJoinEvent(participant);
            }
        }


        /*成员离开会议回调 
        * 1）结果说明：成员离开时回调
        * 2）回调描述: 成员离开时回调
        */
        public void onConferenceParticipantLeft(JCConferenceParticipant participant)
        {
            if (this.ParticipantLeftEvent != null)
            {
                this.ParticipantLeftEvent(participant);
            }
        }

        /*接口描述 成员信息更新回调
        * 1）结果说明：成员信息更新回调
        * 2）回调描述：成员进入后，如有自身信息昵称、多方状态、电话模式状态等，回调将通知各方此状态
        */
        public void onConferenceParticipantUpdate(JCConferenceParticipant participant,
                                                  JCConferenceParticipantChangedParam changedParam)
        {
            if (this.ParticipantUpdateEvent != null)
            {
                this.ParticipantUpdateEvent(participant, changedParam);
            }
        }

        /*接口描述 音量改变回调
        * 1）结果说明：音量改变回调
        */
        public void onConferenceParticipantVolumeChanged(List<JCConferenceParticipant> memberList)
        {

        }

        /*接口描述 网络状态改变回调
        * 1）结果说明：网络状态改变回调
        */
        public void onConferenceParticipantNetChanged(List<JCConferenceParticipant> memberList)
        {

        }

        /*接口描述 导入入会名单返回 (主持人模式有效)*/
        public void onImportCandidatesResult(int operationId, bool succ, JCConferenceReason reason) { }

        /*接口描述 入会名单成员变更通知（主持人模式有效）
        * 1）结果说明：入会名单成员变更通知
        * 2）回调描述：入会名单成员变更通知
        */
        public void onConferenceCandidatesChanged(List<String> add, List<String> remove)
        {
            if (this.CandidatesChangedEvent != null)
            {
                this.CandidatesChangedEvent(add, remove);
            }
        }

        /*会议状态改变回调*/
        public void onConferenceStateChange(int state, int oldState) { }

        /*接口描述 顺延会议回调*/
        public void onDelayResult(int operationId, bool succ, int reason) { }

        /*接口描述 编辑预约会议回调*/
        public void onEditReserveResult(int operationId, bool succ, int reason) { }

        /*接口描述 邀请其他用户加入会议回调*/
        public void onInviteResult(int operationId, bool succ, int reason) { }

        /*接口描述 邀请 SIP 短号用户入会*/
        public void onInviteSipUserResult(int operationId, bool result, int reason) { }

        /*接口描述 锁定会议回调*/
        public delegate void OnLock(bool succ, int reason);
        public event OnLock LockEvent;

        /*锁定会议结果回调*/
        public void onLockResult(int operationId, bool succ, int reason) {
            LockEvent?.Invoke(succ, reason);
        }

        /*接口描述 收到会议消息*/
        public void onMessageReceive(String type, String content, String fromUserId)
        {
            if (this.ConfMessageReceivedEvent != null)
            {
                this.ConfMessageReceivedEvent(type, content, fromUserId);
            }
        }

        /*接口描述 查询正在进行的会议回调*/
        public void onQueryGoingConfResult(int operationId, bool result, int reason,
                                           JCConferenceInfo conferenceInfo,
                                           List<JCConferenceParticipant> memberList)
        {
            if (this.QueryGoingConfEvent != null)
            {
                this.QueryGoingConfEvent(operationId, result, reason, conferenceInfo);
            }
        }

        /*接口描述 刷新日程列表回调*/
        public void onRefreshReservedConfResult(int operationId, bool succ, int reason,
                                                long lastUpdateTime, List<JCConferenceReserveInfo> add,
                                                List<JCConferenceReserveInfo> update, List<String> remove)
        {
            // A failed refresh changes nothing, not even the stored time, so the next
            // RefreshReservedConf sends the same time again.
            if (!succ)
                return;

            // Stored before the lists are applied; the next RefreshReservedConf call sends this
            // value.
            _lastUpdateTime = lastUpdateTime;
            if (add != null)
            {
                // Added meetings are merged by conference number: an existing entry is updated in
                // place, otherwise a new one is appended, so a meeting reported again is not
                // duplicated.
                foreach (JCConferenceReserveInfo item in add)
                {
                    ConfInfoModel reserveConf = DequeueReserveConfFromDataSource(item.ConfNumber);

                    if (reserveConf == null)
                    {
                        reserveConf = ConfInfoModel.GetInstance(item);
                        mConfSource.Add(reserveConf);
                    }
                    else
                    {
                        reserveConf.Update(item);
                    }

                    // Re-flags the entry for the conference currently joined, so the final sort
                    // keeps it at the front after the list changes.
                    if (reserveConf.MeetingId.Equals(JoinedConfNumber()))
                    {
                        _joinedReserveConf = reserveConf;
                        _joinedReserveConf.IsJoined = true;
                    }
                }
            }

            if (update != null)
            {
                // Updated meetings follow exactly the same merge and joined-flag rules as added
                // ones, including appending when no entry exists yet.
                foreach (JCConferenceReserveInfo item in update)
                {
                    ConfInfoModel reserveConf = DequeueReserveConfFromDataSource(item.ConfNumber);

                    if (reserveConf == null)
                    {
                        reserveConf = ConfInfoModel.GetInstance(item);
                        mConfSource.Add(reserveConf);
                    }
                    else
                    {
                        reserveConf.Update(item);
                    }

                    if (reserveConf.MeetingId.Equals(JoinedConfNumber()))
                    {
                        _joinedReserveConf = reserveConf;
                        _joinedReserveConf.IsJoined = true;
                    }
                }
            }

            if (remove != null)
            {
                foreach (String confNum in remove)
                {
                    ConfInfoModel reserveConf = DequeueReserveConfFromDataSource(confNum);
                    if (reserveConf != null)
                    {
                        mConfSource.Remove(reserveConf);
                    }
                }
            }

            // Sorted once after all additions and updates rather than per item.
            SortReserveConfDataSource();

        }

        /*接口描述 预约会议回调*/
        public void onReserveResult(int operationId, bool succ, int reason, JCConferenceReserveInfo info)
        {
            if (this.ReserveEvent != null)
            {
                this.ReserveEvent(operationId, succ, reason, info);
            }
        }

        /*接口描述 查询日程回调*/
        public void onQueryReservedConfResult(int operationId, bool result, int reason,
                                              JCConferenceQueryConfResult confResult)
        {
            if (this.QueryReservedConfEvent != null)
            {
                this.QueryReservedConfEvent(operationId, result, reason, confResult);
            }
        }

        /*接口描述 查询单个会议回调*/
        public void onQuerySingleConfResult(int operationId, bool result, int reason,
                                            JCConferenceReserveInfo reserveInfo)
        {
            
        }

        /*接口描述 日程状态改变信息回调*/
        public void onReserveConfStateChanged(JCConferenceReserveInfo reserveInfo,
                                              JCConferenceReserveInfoChangeType changeType)
        {
            
        }

        /* 接口描述 更新参会人扩展字段结果。Params:
        * operationId – id
        * succ – true 成功，false 失败
        * reason – JCTsReason 失败原因
        */
        public void onUpdateParticipantExpandInfoResult(int operationId, bool succ, int reason) { }

        public void onExportParticipantsLogResult(int operationId, bool succ, List<JCConferenceParticipantLog> logs)
        {
        }

        /// <summary>
        /// Hand-up and role-change events are raised from onCommandReceivedResult with the command
        /// payload passed through unchanged.
        /// </summary>
        public delegate void OnHandUp(JCCommandHandUp handUpStatus);
        public event OnHandUp HandUpEvent;
        public event OnChangeRole ChangeRoleEvent;
        public delegate void OnChangeRole(JCCommandChangeRole info);
    }
}
