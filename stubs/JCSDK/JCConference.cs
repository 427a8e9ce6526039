// Stand-in for the vendor meeting SDK (JCSDK) and its cloud: the conference engine. Meetings are
// kept by the stand-in (started ones for the process, reserved ones in the store file); no other
// machine is reached, so the logged-in user is the only participant. Requests are answered later,
// on the caller's dispatcher, through the callback given to Create.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace JCSDK
{
    public class JCConference
    {
        #region Types

        public enum JCConferenceState
        {
            Idle = 0,
            Joining = 1,
            Joined = 2,
            Leaving = 3,
        }

        public enum JCConferenceReason
        {
            // the numbers the app's messages switch on: 14 not found, 9 password, 10 locked, 7 ended, 4 removed
            JCConferenceReasonNone = 0,
            JCConferenceReasonNotPermitted = 3,
            JCConferenceReasonKickout = 4,
            JCConferenceReasonLeave = 6,
            JCConferenceReasonOver = 7,
            JCConferenceReasonKickoutExpired = 8,
            JCConferenceReasonPassword = 9,
            JCConferenceReasonLocked = 10,
            JCConferenceReasonNotFound = 14,
        }

        public enum JCConferenceCommandInfoType
        {
            JCConferenceCommandInfoTypeLock = 1,
            JCConferenceCommandInfoTypeChairmanLock = 1,
            ConfLockToggle = 1,
            JCConferenceCommandInfoTypeMuteAll = 2,
            ConfAudioMuteAll = 2,
            JCConferenceCommandInfoTypeChangeChairman = 3,
            JCConferenceCommandInfoTypeChangeHost = 3,
            ChairmanChanged = 3,
            JCConferenceCommandInfoTypeCustomProperty = 4,
            JCConferenceCommandInfoTypeShareStart = 5,
            JCConferenceCommandInfoTypeScreenShareStart = 5,
            ScreenShareStarted = 5,
            JCConferenceCommandInfoTypeShareStop = 6,
            ScreenShareStopped = 6,
            JCConferenceCommandInfoTypeFocus = 7,
            JCConferenceCommandInfoTypeHandUp = 8,
            MemberHandUp = 8,
            JCConferenceCommandInfoTypeChangeRole = 9,
            kJMConferenceCommandInfoParticipantChangeRole = 9,
            ChatPermissionChanged = 10,
            kJMConferenceCommandInfoModifyChatPermission = 10,
            MemberMute = 11,
            MemberVideoMute = 12,
            ConfVideoMuteAll = 13,
            ScreenShareChanged = 14,
            MemberDisplayNameChanged = 15,
            MemberRenameSucceed = 16,
            MemberRenameFail = 17,
        }

        public enum JCConferenceChatPermissionType
        {
            kJCConferenceChatPermissionFreeChat = 0,
            kJCConferenceChatPermissionForbidChat = 1,
            ForbidChat = 1,
            kJCConferenceChatPermissionPublicOnly = 2,
            PublicChatOnly = 2,
            kJCConferenceChatPermissionWithHostOnly = 3,
            ChatWithHostOnly = 3,
        }

        public enum JCConferenceParticipantType
        {
            Video = 0,
            User = 0,
            JC_CONFERENCE_PARTICIPANT_TYPE_NORMAL = 0,
            Audio = 1,
            Audience = 2,
            JC_CONFERENCE_PARTICIPANT_TYPE_INVITEE = 3,
            Guest = 4,
            Presenter = 5,
        }

        public enum JCConferencePictureSize
        {
            None = 0,
            Null = 0,
            Hide = 0,
            JCConferencePictureSizeNone = 0,
            JCConferencePictureSizeNull = 0,
            JCConferencePictureSizeSmall = 1,
            Picture_12SubHalfInterval = 2,
            Picture_6SubHalfInterval = 3,
            Picture_3SubHalfInterval = 4,
            Picture_720HalfInterval = 5,
            Huge = 6,
        }

        public enum JCConferencePropertyType
        {
            JCConferencePropertyTypeAutoUnmute = 0,
            JCConferencePropertyTypeMuteOnEntry = 1,
            JCConferencePropertyTypeAutoUnmuteVideo = 2,
            JCConferencePropertyTypeMuteOnEntryVideo = 3,
            kJMConferencePropertyAllowParticipantUnmute = JCConferencePropertyTypeAutoUnmute,
            kJCConferencePropertyParticipantMuteWhenJoined = JCConferencePropertyTypeMuteOnEntry,
            kJCConferencePropertyAllowParticipantOpenVideo = JCConferencePropertyTypeAutoUnmuteVideo,
            kJCConferencePropertyParticipantVideoOffWhenJoined = JCConferencePropertyTypeMuteOnEntryVideo,
        }

        public enum JCConferenceNetStatus
        {
            NSDisconnect = 0,
            NSVeryBad = 1,
            NSBad = 2,
            NSGood = 3,
        }

        public enum JCConferenceReserveInfoMediaType
        {
            Video = 0,
            JCConferenceReserveInfoMediaTypeAudio = 1,
        }

        public enum JCConferenceReserveInfoChangeType
        {
            Add = 0,
            Update = 1,
        }

        public class JCConferenceParticipant
        {
            public string UserId { get; internal set; }
            public string DisplayName { get; internal set; }
            public string RenderId { get; internal set; }
            public JCConferenceParticipantType Type { get; internal set; }
            public bool IsChairman { get; internal set; }
            public bool IsJoined { get; internal set; }
            public bool IsAudio { get; internal set; }
            public bool IsMute { get; internal set; }
            public bool IsVideo { get; internal set; }
            public bool IsHandUp { get; internal set; }
            public bool IsFocus { get; internal set; }
            public bool IsTalking { get; internal set; }
            public int Volume { get; internal set; }
            public JCConferenceNetStatus NetStatus { get; internal set; }
            internal string ExpandInfo { get; set; }
        }

        public class JCConferenceInfo
        {
            private static int _lastMtcConfId;
            private readonly int _mtcConfId = System.Threading.Interlocked.Increment(ref _lastMtcConfId);

            public string ConfNumber { get; internal set; }
            public string ConfUuid { get; internal set; }
            public string Title { get; internal set; }
            public string Password { get; internal set; }
            public string Creator { get; internal set; }
            public string CreatorName { get; internal set; }
            public long CreateTime { get; internal set; }
            public long StartTime { get; internal set; }
            public string Extra { get; internal set; }
            public bool Lock { get; internal set; }
            public bool AllMute { get; internal set; }
            public bool AllVideo { get; internal set; }
            public bool AllowJoinBeforeChairman { get; internal set; }
            public bool AllowParticipantUnmute { get; internal set; }
            public bool AllowParticipantOpenVideo { get; internal set; }
            public bool ParticipantMuteWhenJoined { get; internal set; }
            public bool ParticipantVideoOffWhenJoined { get; internal set; }
            public bool ChairmanVideoOpen { get; internal set; }
            public bool LocalRecording { get; internal set; }
            public JCConferenceChatPermissionType ChatPermissionType { get; internal set; }
            public string ScreenUserId { get; internal set; }
            public string ScreenRenderId { get; internal set; }
            public List<JCConferenceParticipant> Participants { get; } = new List<JCConferenceParticipant>();
            public JCConferenceParticipant SelfParticipant { get; internal set; }
            internal Dictionary<string, string> CustomProperties { get; } = new Dictionary<string, string>();

            public JCConferenceParticipant Participant(string userId)
            {
                return Participants.FirstOrDefault(p => p.UserId == userId);
            }

            /// <summary>The stand-in's number for this meeting in the media engine (one per meeting, from 1).</summary>
            public int MtcConfId()
            {
                return _mtcConfId;
            }
        }

        public class JCConferenceParticipantChangedParam
        {
        }

        public class JCCommandChangeChairman
        {
            public string CurrentChairmanUserId { get; internal set; }
            public string PreviousChairmanUserId { get; internal set; }
        }

        public class JCCommandFocus
        {
            public List<string> FocusParticipantUserId { get; internal set; }
            public List<string> CancelFocusParticipantUserId { get; internal set; }
        }

        public class JCCommandHandUp
        {
        }

        public class JCCommandChangeRole
        {
            public List<string> ParticipantUserId { get; internal set; }
            public JCConferenceParticipantType Type { get; internal set; }
            public bool Result { get; internal set; }
            public int Reason { get; internal set; }
        }

        public class JCConferenceCommandInfo
        {
            public JCConferenceCommandInfoType Type { get; internal set; }
            public string OperatorUserId { get; internal set; }
            public JCConferenceInfo ChangedConfInfo { get; internal set; }
            public List<JCConferenceParticipant> ChangedParticipants { get; internal set; }
            public JCCommandChangeChairman CommandChangeChairman { get; internal set; }
            public JCCommandFocus CommandFocus { get; internal set; }
            public JCCommandHandUp CommandHandUp { get; internal set; }
            public JCCommandChangeRole CommandChangeRole { get; internal set; }
        }

        public class JCConferenceReserveMember
        {
            public string Identify { get; set; }
            public string Username { get; set; }
            public bool Chairman { get; set; }
            public string ExpandInfo { get; set; }
        }

        public class JCConferenceReserveInfo
        {
            public string Uuid { get; set; }
            public string ConfNumber { get; set; }
            public string Title { get; set; }
            public string Password { get; set; }
            public string Creator { get; set; }
            public string CreatorName { get; set; }
            public long StartTime { get; set; }
            public int Duration { get; set; }
            public JCConferenceReserveInfoMediaType MediaType { get; set; }
            public int MemberMaxCount { get; set; }
            public bool AllowJoinBeforeChairman { get; set; } = true;
            public bool ChairmanVideoOpen { get; set; }
            public List<JCConferenceReserveMember> Members { get; set; }
            [JsonProperty]
            public JCConferenceReserveInfoChangeType State { get; internal set; }
        }

        public class JCConferenceCandidate
        {
            public string UserId { get; internal set; }
            public string DisplayName { get; internal set; }
        }

        public class JCConferenceInviteInfo
        {
        }

        public class JCConferenceQueryConfResult
        {
        }

        public class JCConferenceParticipantLog
        {
        }

        public class JCMessage
        {
        }

        public interface JCConferenceCallback
        {
            void onCancelReserveResult(int operationId, bool succ, int reason);
            void onChangeChairmanResult(int operationId, bool succ, int reason);
            void onCommandReceivedResult(JCConferenceCommandInfo commandInfo);
            void onConferenceCandidatesChanged(List<string> add, List<string> remove);
            void onConferenceJoin(bool result, int reason);
            void onConferenceLeave(int reason);
            void onConferenceParticipantJoin(JCConferenceParticipant participant);
            void onConferenceParticipantLeft(JCConferenceParticipant participant);
            void onConferenceParticipantNetChanged(List<JCConferenceParticipant> memberList);
            void onConferenceParticipantUpdate(JCConferenceParticipant participant, JCConferenceParticipantChangedParam changedParam);
            void onConferenceParticipantVolumeChanged(List<JCConferenceParticipant> memberList);
            void onConferenceStateChange(int state, int oldState);
            void onDelayResult(int operationId, bool succ, int reason);
            void onEditReserveResult(int operationId, bool succ, int reason);
            void onExportParticipantsLogResult(int operationId, bool succ, List<JCConferenceParticipantLog> logs);
            void onImportCandidatesResult(int operationId, bool succ, JCConferenceReason reason);
            void onInviteReceived(JCConferenceInfo confInfo, JCConferenceParticipant inviter, JCConferenceInviteInfo userInfo);
            void onInviteResult(int operationId, bool succ, int reason);
            void onInviteSipUserResult(int operationId, bool result, int reason);
            void onLockResult(int operationId, bool succ, int reason);
            void onMessageReceive(string type, string content, string fromUserId);
            void onQueryGoingConfResult(int operationId, bool result, int reason, JCConferenceInfo conferenceInfo, List<JCConferenceParticipant> memberList);
            void onQueryReservedConfResult(int operationId, bool result, int reason, JCConferenceQueryConfResult confResult);
            void onQuerySingleConfResult(int operationId, bool result, int reason, JCConferenceReserveInfo reserveInfo);
            void onRefreshReservedConfResult(int operationId, bool succ, int reason, long lastUpdateTime, List<JCConferenceReserveInfo> add, List<JCConferenceReserveInfo> update, List<string> remove);
            void onReserveConfStart(JCConferenceReserveInfo reserveInfo);
            void onReserveConfStateChanged(JCConferenceReserveInfo reserveInfo, JCConferenceReserveInfoChangeType changeType);
            void onReserveResult(int operationId, bool succ, int reason, JCConferenceReserveInfo info);
            void onUpdateParticipantExpandInfoResult(int operationId, bool succ, int reason);
        }

        #endregion

        internal const string ScreenRenderPrefix = "screen_";

        private static JCConference _engine;

        private readonly JCClient _client;
        private readonly JCMediaDevice _mediaDevice;
        private readonly JCConferenceCallback _callback;
        private readonly Dictionary<string, JCConferencePictureSize> _subscriptions = new Dictionary<string, JCConferencePictureSize>();
        private Dictionary<string, string> _options = new Dictionary<string, string>();
        private bool _audioOutput = true;
        private bool _useUid;
        private int _messagesSent;
        private int _chatsSent;

        private JCConference(JCClient client, JCMediaDevice mediaDevice, JCConferenceCallback callback)
        {
            _client = client;
            _mediaDevice = mediaDevice;
            _callback = callback;
        }

        /// <summary>Makes the one conference engine (a later Create replaces it).</summary>
        public static JCConference Create(JCClient client, JCMediaDevice mediaDevice, JCConferenceCallback callback)
        {
            _engine = new JCConference(client, mediaDevice, callback);
            return _engine;
        }

        public static void Destroy()
        {
            _engine = null;
        }

        public JCConferenceInfo ConferenceInfo { get; private set; }
        public JCConferenceState State { get; private set; }

        private bool LoggedIn { get { return _client != null && _client.state == JCClient.JCClientState.OnLine; } }
        private JCConferenceParticipant Self { get { return ConferenceInfo?.SelfParticipant; } }
        private bool IsChairman { get { return Self != null && Self.IsChairman; } }

        public void SetUserUid(bool useUid)
        {
            _useUid = useUid;
        }

        #region Joining and leaving

        /// <summary>confId "0" starts a new meeting with this user as host; the outcome comes through onConferenceJoin.</summary>
        public bool Start(string confId, bool b, Dictionary<string, string> opts)
        {
            if (confId != "0" || !LoggedIn || State != JCConferenceState.Idle)
            {
                return false;
            }
            opts = opts ?? new Dictionary<string, string>();
            long now = Cloud.NowMs();
            JCConferenceInfo info = new JCConferenceInfo
            {
                ConfNumber = NewConfNumber(),
                ConfUuid = "",
                Title = _client.displayName,
                Password = Option(opts, "Password") ?? "",
                Creator = _client.userId,
                CreatorName = _client.displayName,
                CreateTime = now,
                StartTime = now,
                Extra = Option(opts, "ConfExpand") ?? "{}",
                AllVideo = true,
                AllowJoinBeforeChairman = true,
                AllowParticipantUnmute = true,
                AllowParticipantOpenVideo = true,
                ChairmanVideoOpen = _mediaDevice != null && _mediaDevice.cameraOpen,
            };
            lock (Cloud.StartedMeetings)
            {
                Cloud.StartedMeetings[info.ConfNumber] = info;
            }
            Enter(info, opts, JCConferenceReason.JCConferenceReasonNone);
            return true;
        }

        /// <summary>Joins a started or reserved meeting; the outcome (meeting unknown, wrong password, locked) comes through onConferenceJoin.</summary>
        public bool Join(string confId, bool b, Dictionary<string, string> opts)
        {
            if (string.IsNullOrEmpty(confId) || !LoggedIn || State != JCConferenceState.Idle)
            {
                return false;
            }
            opts = opts ?? new Dictionary<string, string>();
            JCConferenceInfo info = FindMeeting(confId);
            JCConferenceReason reason = info == null ? JCConferenceReason.JCConferenceReasonNotFound
                : !string.IsNullOrEmpty(info.Password) && info.Password != Option(opts, "Password") ? JCConferenceReason.JCConferenceReasonPassword
                : info.Lock && info.Creator != _client.userId ? JCConferenceReason.JCConferenceReasonLocked
                : JCConferenceReason.JCConferenceReasonNone;
            if (reason == JCConferenceReason.JCConferenceReasonNone)
            {
                lock (Cloud.StartedMeetings)
                {
                    Cloud.StartedMeetings[info.ConfNumber] = info;
                }
            }
            Enter(info, opts, reason);
            return true;
        }

        private void Enter(JCConferenceInfo info, Dictionary<string, string> opts, JCConferenceReason reason)
        {
            SetState(JCConferenceState.Joining);
            Cloud.Later(() =>
            {
                if (reason != JCConferenceReason.JCConferenceReasonNone)
                {
                    Cloud.Log("join " + info?.ConfNumber + " failed: " + reason);
                    SetState(JCConferenceState.Idle, true);
                    _callback?.onConferenceJoin(false, (int)reason);
                    return;
                }
                bool chairman = info.Creator == _client.userId && !info.Participants.Any(p => p.IsChairman);
                bool mute = !chairman && (info.ParticipantMuteWhenJoined || info.AllMute);
                JCConferenceParticipant self = new JCConferenceParticipant
                {
                    UserId = _client.userId,
                    DisplayName = Option(opts, "ParticipantDisplayName") ?? _client.displayName,
                    RenderId = _client.userId,
                    Type = JCConferenceParticipantType.Video,
                    IsChairman = chairman,
                    IsJoined = true,
                    IsAudio = !mute && _mediaDevice != null && _mediaDevice.StartedAudioInputs.Count > 0,
                    IsMute = mute,
                    IsVideo = _mediaDevice != null && _mediaDevice.cameraOpen && (chairman || (!info.ParticipantVideoOffWhenJoined && info.AllVideo)),
                    NetStatus = JCConferenceNetStatus.NSGood,
                };
                info.Participants.Add(self);
                info.SelfParticipant = self;
                ConferenceInfo = info;
                _options = new Dictionary<string, string>(opts);
                _subscriptions.Clear();
                _messagesSent = 0;
                _chatsSent = 0;
                Cloud.Log("joined " + info.ConfNumber + " as " + self.UserId + (chairman ? " (host)" : ""));
                SetState(JCConferenceState.Joined, true);
                _callback?.onConferenceJoin(true, (int)reason);
            });
        }

        public bool Leave2()
        {
            if (ConferenceInfo == null || State != JCConferenceState.Joined)
            {
                return false;
            }
            LeaveLater(JCConferenceReason.JCConferenceReasonLeave);
            return true;
        }

        /// <summary>Ends the meeting (host only): it can no longer be joined.</summary>
        public bool Stop()
        {
            if (!IsChairman || State != JCConferenceState.Joined)
            {
                return false;
            }
            lock (Cloud.StartedMeetings)
            {
                Cloud.StartedMeetings.Remove(ConferenceInfo.ConfNumber);
            }
            LeaveLater(JCConferenceReason.JCConferenceReasonOver);
            return true;
        }

        /// <summary>Ends a started meeting by number (its creator only); the result comes through onConferenceTerm.</summary>
        public void Term(string confNumber)
        {
            int id = Cloud.NextOperationId();
            JCConferenceInfo info;
            lock (Cloud.StartedMeetings)
            {
                Cloud.StartedMeetings.TryGetValue(confNumber ?? "", out info);
                if (info != null && info.Creator == _client?.userId)
                {
                    Cloud.StartedMeetings.Remove(confNumber);
                }
            }
            JCConferenceReason reason = info == null ? JCConferenceReason.JCConferenceReasonNotFound
                : info.Creator != _client?.userId ? JCConferenceReason.JCConferenceReasonNotPermitted
                : JCConferenceReason.JCConferenceReasonNone;
            if (reason == JCConferenceReason.JCConferenceReasonNone && ConferenceInfo == info && State == JCConferenceState.Joined)
            {
                LeaveLater(JCConferenceReason.JCConferenceReasonOver);
            }
            Cloud.Later(() => CallOptional("onConferenceTerm", id, reason == JCConferenceReason.JCConferenceReasonNone, reason));
        }

        public void Kick(List<string> userIds)
        {
            if (!IsChairman || userIds == null)
            {
                return;
            }
            foreach (string userId in userIds)
            {
                JCConferenceParticipant p = ConferenceInfo.Participant(userId);
                if (p == Self)
                {
                    LeaveLater(JCConferenceReason.JCConferenceReasonKickout);
                }
                else if (p != null)
                {
                    ConferenceInfo.Participants.Remove(p);
                    Cloud.Later(() => _callback?.onConferenceParticipantLeft(p));
                }
            }
        }

        private void LeaveLater(JCConferenceReason reason)
        {
            JCConferenceInfo info = ConferenceInfo;
            if (State != JCConferenceState.Joined)
            {
                return;
            }
            SetState(JCConferenceState.Leaving);
            Cloud.Later(() =>
            {
                info.Participants.Remove(info.SelfParticipant);
                if (info.ScreenUserId == info.SelfParticipant.UserId)
                {
                    info.ScreenUserId = null;
                    info.ScreenRenderId = null;
                }
                ConferenceInfo = null;
                Cloud.Log("left " + info.ConfNumber + ": " + reason);
                SetState(JCConferenceState.Idle, true);
                _callback?.onConferenceLeave((int)reason);
            });
        }

        /// <summary>Reports the change later, or at once when already answering on the dispatcher.</summary>
        private void SetState(JCConferenceState state, bool answering = false)
        {
            JCConferenceState old = State;
            State = state;
            if (old == state)
            {
                return;
            }
            if (answering)
            {
                _callback?.onConferenceStateChange((int)state, (int)old);
            }
            else
            {
                Cloud.Later(() => _callback?.onConferenceStateChange((int)state, (int)old));
            }
        }

        #endregion

        #region Participants and meeting state

        public void Mute(bool mute, string userId)
        {
            JCConferenceParticipant p = ConferenceInfo?.Participant(userId);
            if (p == null || (p != Self && !IsChairman))
            {
                return;
            }
            p.IsMute = mute;
            if (p == Self)
            {
                p.IsAudio = !mute;
            }
            ParticipantCommand(JCConferenceCommandInfoType.MemberMute, p);
        }

        public void MuteAll(bool mute)
        {
            if (!IsChairman)
            {
                return;
            }
            ConferenceInfo.AllMute = mute;
            List<JCConferenceParticipant> changed = ConferenceInfo.Participants.Where(p => !p.IsChairman).ToList();
            changed.ForEach(p => p.IsMute = mute);
            Command(JCConferenceCommandInfoType.ConfAudioMuteAll, changed);
        }

        /// <summary>
        /// The host asks another participant to open (enable) or close its video: the command carries the participant
        /// as it is, and its own client answers by sending or stopping its video (EnableUploadVideoStream). A
        /// participant's own request is no host command: its video goes through EnableUploadVideoStream alone.
        /// </summary>
        public void EnableParticipantVideo(string userId, bool enable)
        {
            JCConferenceParticipant p = ConferenceInfo?.Participant(userId);
            if (p == null || p == Self || !IsChairman)
            {
                return;
            }
            ParticipantCommand(JCConferenceCommandInfoType.MemberVideoMute, p);
        }

        public void EnableAllVideo(bool enable)
        {
            if (!IsChairman)
            {
                return;
            }
            ConferenceInfo.AllVideo = enable;
            List<JCConferenceParticipant> changed = ConferenceInfo.Participants.Where(p => !p.IsChairman).ToList();
            if (!enable)
            {
                changed.ForEach(p => p.IsVideo = false);
            }
            Command(JCConferenceCommandInfoType.ConfVideoMuteAll, changed);
        }

        /// <summary>Sends (or stops) this user's audio; a member muted by the host may not unmute unless allowed.</summary>
        public bool EnableUploadAudioStream(bool enable)
        {
            JCConferenceParticipant self = Self;
            if (self == null || (enable && self.IsMute && !self.IsChairman && !ConferenceInfo.AllowParticipantUnmute))
            {
                return false;
            }
            self.IsAudio = enable;
            if (enable)
            {
                self.IsMute = false;
            }
            Updated(self);
            return true;
        }

        /// <summary>Sends (or stops) this user's video; not allowed while the host has closed all video, unless members may open it.</summary>
        public bool EnableUploadVideoStream(bool enable)
        {
            JCConferenceParticipant self = Self;
            if (self == null || (enable && !self.IsChairman && !ConferenceInfo.AllVideo && !ConferenceInfo.AllowParticipantOpenVideo))
            {
                return false;
            }
            self.IsVideo = enable;
            Updated(self);
            return true;
        }

        public void EnableAudioOutput(bool enable)
        {
            _audioOutput = enable;
        }

        public void onCameraUpdate()
        {
            if (Self != null)
            {
                Updated(Self);
            }
        }

        public void handUpParticipant(List<string> userIds, bool handUp)
        {
            if (ConferenceInfo == null || userIds == null)
            {
                return;
            }
            List<JCConferenceParticipant> changed = userIds.Select(ConferenceInfo.Participant)
                .Where(p => p != null && (p == Self || IsChairman)).ToList();
            changed.ForEach(p => p.IsHandUp = handUp);
            Command(JCConferenceCommandInfoType.MemberHandUp, changed, c => c.CommandHandUp = new JCCommandHandUp());
        }

        /// <summary>Focuses the listed participants (null clears the focus).</summary>
        public void FocusParticipant(List<string> userIds)
        {
            if (!IsChairman)
            {
                return;
            }
            List<string> focus = (userIds ?? new List<string>()).Where(id => ConferenceInfo.Participant(id) != null).ToList();
            List<string> cancel = ConferenceInfo.Participants.Where(p => p.IsFocus && !focus.Contains(p.UserId)).Select(p => p.UserId).ToList();
            foreach (JCConferenceParticipant p in ConferenceInfo.Participants)
            {
                p.IsFocus = focus.Contains(p.UserId);
            }
            Command(JCConferenceCommandInfoType.JCConferenceCommandInfoTypeFocus,
                ConferenceInfo.Participants.Where(p => focus.Contains(p.UserId) || cancel.Contains(p.UserId)).ToList(),
                c => c.CommandFocus = new JCCommandFocus { FocusParticipantUserId = focus, CancelFocusParticipantUserId = cancel });
        }

        /// <summary>Hands the host role to another participant; -1 when this user is not host or the user is not in the meeting.</summary>
        public int ChangeChairman(string userId)
        {
            JCConferenceParticipant target = ConferenceInfo?.Participant(userId);
            if (!IsChairman || target == null)
            {
                return -1;
            }
            int id = Cloud.NextOperationId();
            JCConferenceParticipant previous = Self;
            if (target != previous)
            {
                previous.IsChairman = false;
                target.IsChairman = true;
                Command(JCConferenceCommandInfoType.ChairmanChanged, new List<JCConferenceParticipant> { previous, target },
                    c => c.CommandChangeChairman = new JCCommandChangeChairman { CurrentChairmanUserId = target.UserId, PreviousChairmanUserId = previous.UserId });
            }
            Cloud.Later(() => _callback?.onChangeChairmanResult(id, true, (int)JCConferenceReason.JCConferenceReasonNone));
            return id;
        }

        public void ChangeParticipantDisplayName(string userId, string name)
        {
            if (ConferenceInfo == null)
            {
                return;
            }
            JCConferenceParticipant p = ConferenceInfo.Participant(userId);
            if (p == null || string.IsNullOrEmpty(name) || (p != Self && !IsChairman))
            {
                Command(JCConferenceCommandInfoType.MemberRenameFail, p == null ? null : new List<JCConferenceParticipant> { p });
                return;
            }
            p.DisplayName = name;
            ParticipantCommand(JCConferenceCommandInfoType.MemberRenameSucceed, p);
            Command(JCConferenceCommandInfoType.MemberDisplayNameChanged, new List<JCConferenceParticipant> { p });
        }

        public void UpdateParticipantExpandInfo(string json)
        {
            int id = Cloud.NextOperationId();
            bool ok = Self != null;
            if (ok)
            {
                Self.ExpandInfo = json;
            }
            Cloud.Later(() => _callback?.onUpdateParticipantExpandInfoResult(id, ok, (int)(ok ? JCConferenceReason.JCConferenceReasonNone : JCConferenceReason.JCConferenceReasonNotFound)));
        }

        /// <summary>Toggles the lock (host only); result through onLockResult, change through a lock command.</summary>
        public void Lock()
        {
            int id = Cloud.NextOperationId();
            bool ok = IsChairman;
            if (ok)
            {
                ConferenceInfo.Lock = !ConferenceInfo.Lock;
                Command(JCConferenceCommandInfoType.JCConferenceCommandInfoTypeLock, null);
            }
            Cloud.Later(() => _callback?.onLockResult(id, ok, (int)(ok ? JCConferenceReason.JCConferenceReasonNone : JCConferenceReason.JCConferenceReasonNotPermitted)));
        }

        public void SetChatPermissionType(JCConferenceChatPermissionType type)
        {
            if (!IsChairman)
            {
                return;
            }
            ConferenceInfo.ChatPermissionType = type;
            Command(JCConferenceCommandInfoType.ChatPermissionChanged, null);
        }

        /// <summary>value: 1 = on, 0 = off.</summary>
        public void SetConferenceProperty(JCConferencePropertyType type, int value)
        {
            if (!IsChairman)
            {
                return;
            }
            bool on = value != 0;
            switch (type)
            {
                case JCConferencePropertyType.JCConferencePropertyTypeAutoUnmute:
                    ConferenceInfo.AllowParticipantUnmute = on;
                    break;
                case JCConferencePropertyType.JCConferencePropertyTypeMuteOnEntry:
                    ConferenceInfo.ParticipantMuteWhenJoined = on;
                    break;
                case JCConferencePropertyType.JCConferencePropertyTypeAutoUnmuteVideo:
                    ConferenceInfo.AllowParticipantOpenVideo = on;
                    break;
                case JCConferencePropertyType.JCConferencePropertyTypeMuteOnEntryVideo:
                    ConferenceInfo.ParticipantVideoOffWhenJoined = on;
                    break;
            }
        }

        /// <summary>A key-value store shared in the meeting; a null value removes the key.</summary>
        public void SetCustomProperty(string key, string value)
        {
            if (ConferenceInfo == null || key == null)
            {
                return;
            }
            if (value == null)
            {
                ConferenceInfo.CustomProperties.Remove(key);
            }
            else
            {
                ConferenceInfo.CustomProperties[key] = value;
            }
            Command(JCConferenceCommandInfoType.JCConferenceCommandInfoTypeCustomProperty, null);
        }

        public string GetCustomProperty(string key)
        {
            string value = null;
            ConferenceInfo?.CustomProperties.TryGetValue(key ?? "", out value);
            return value;
        }

        /// <summary>Starts or stops sharing this user's screen (screenId: a desktop or window id); false when another user shares or nothing is shared.</summary>
        public bool EnableScreenShare(bool enable, string screenId, string extra)
        {
            JCConferenceInfo info = ConferenceInfo;
            if (Self == null)
            {
                return false;
            }
            if (enable)
            {
                if (info.ScreenUserId != null && info.ScreenUserId != Self.UserId)
                {
                    return false;
                }
                info.ScreenUserId = Self.UserId;
                info.ScreenRenderId = ScreenRenderPrefix + Self.UserId;
                _mediaDevice?.ScreenShared(screenId);
                Command(JCConferenceCommandInfoType.JCConferenceCommandInfoTypeShareStart, null);
            }
            else
            {
                if (info.ScreenUserId != Self.UserId)
                {
                    return false;
                }
                info.ScreenUserId = null;
                info.ScreenRenderId = null;
                Command(JCConferenceCommandInfoType.JCConferenceCommandInfoTypeShareStop, null);
            }
            Command(JCConferenceCommandInfoType.ScreenShareChanged, null);
            return true;
        }

        /// <summary>dir: where to record, or null to stop.</summary>
        public void EnableLocalRecord(string dir)
        {
            if (ConferenceInfo != null)
            {
                // Only the LocalRecording flag changes here: no recording is made and nothing is
                // written to dir.
                ConferenceInfo.LocalRecording = dir != null;
            }
        }

        public void StartLocalRecord(string path, bool audioOnly)
        {
            // The audioOnly argument is ignored here, so this stub records nothing.
            EnableLocalRecord(path ?? "");
        }

        public void StopLocalRecord()
        {
            EnableLocalRecord(null);
        }

        /// <summary>Subscribes a participant's video at a size (None/Null/Hide unsubscribes).</summary>
        public void RequestVideo(string userId, JCConferencePictureSize size)
        {
            if (size == JCConferencePictureSize.None)
            {
                _subscriptions.Remove(userId ?? "");
            }
            else if (ConferenceInfo?.Participant(userId) != null)
            {
                _subscriptions[userId] = size;
            }
        }

        public void RequestScreenVideo(string renderId, JCConferencePictureSize size)
        {
            if (size == JCConferencePictureSize.None)
            {
                _subscriptions.Remove(renderId ?? "");
            }
            else if (renderId != null && renderId == ConferenceInfo?.ScreenRenderId)
            {
                _subscriptions[renderId] = size;
            }
        }

        public string GetStatistics()
        {
            JCConferenceInfo info = ConferenceInfo;
            if (info == null)
            {
                return "";
            }
            JArray participants = new JArray(info.Participants.Select(p => new JObject
            {
                { p.UserId, new JObject
                    {
                        { "DisplayName", p.DisplayName }, { "Chairman", p.IsChairman }, { "Audio", p.IsAudio }, { "Mute", p.IsMute },
                        { "Video", p.IsVideo }, { "HandUp", p.IsHandUp }, { "Volume", p.Volume }, { "NetStatus", p.NetStatus.ToString() },
                        { "Subscribed", _subscriptions.TryGetValue(p.UserId, out JCConferencePictureSize s) ? s.ToString() : "None" },
                    }
                },
            }));
            JObject stats = new JObject
            {
                { "Participants", participants },
                { "Config", new JObject
                    {
                        { "ConfNumber", info.ConfNumber }, { "Title", info.Title }, { "Lock", info.Lock }, { "AllMute", info.AllMute },
                        { "AllVideo", info.AllVideo }, { "ChatPermission", info.ChatPermissionType.ToString() },
                        { "LocalRecording", info.LocalRecording }, { "UseUid", _useUid },
                        { "Options", JObject.FromObject(_options.Where(o => o.Key != "Password").ToDictionary(o => o.Key, o => o.Value)) },
                    }
                },
                { "Network", new JObject
                    {
                        { "Participants", info.Participants.Count }, { "AudioOutput", _audioOutput },
                        { "Subscriptions", JObject.FromObject(_subscriptions.ToDictionary(s => s.Key, s => s.Value.ToString())) },
                    }
                },
                { "Transport", new JObject
                    {
                        { "MessagesSent", _messagesSent }, { "ChatsSent", _chatsSent },
                        { "DurationSeconds", (Cloud.NowMs() - info.StartTime) / 1000 },
                    }
                },
            };
            return stats.ToString();
        }

        #endregion

        #region Messages and chat

        /// <summary>toUserId null = everyone else. Only this user is in the meeting, so only a message addressed to this user comes back.</summary>
        public void SendMessage(string type, string content, string toUserId = null)
        {
            if (Self == null)
            {
                return;
            }
            _messagesSent++;
            string from = Self.UserId;
            if (toUserId == from)
            {
                Cloud.Later(() => _callback?.onMessageReceive(type, content, from));
            }
        }

        /// <summary>toUserId null or empty = public chat; the chat permission is applied; result through onSendChatInfoResult.</summary>
        public int SendChatInfo(string content, string toUserId)
        {
            JCConferenceInfo info = ConferenceInfo;
            toUserId = string.IsNullOrEmpty(toUserId) ? null : toUserId;
            if (Self == null)
            {
                return -1;
            }
            int id = Cloud.NextOperationId();
            bool toHost = toUserId != null && info.Participant(toUserId)?.IsChairman == true;
            bool allowed = Self.IsChairman
                || info.ChatPermissionType == JCConferenceChatPermissionType.kJCConferenceChatPermissionFreeChat
                || (info.ChatPermissionType == JCConferenceChatPermissionType.PublicChatOnly && toUserId == null)
                || (info.ChatPermissionType == JCConferenceChatPermissionType.ChatWithHostOnly && toHost);
            JCConferenceReason reason = toUserId != null && info.Participant(toUserId) == null ? JCConferenceReason.JCConferenceReasonNotFound
                : allowed ? JCConferenceReason.JCConferenceReasonNone : JCConferenceReason.JCConferenceReasonNotPermitted;
            if (reason == JCConferenceReason.JCConferenceReasonNone)
            {
                _chatsSent++;
            }
            Cloud.Later(() => CallOptional("onSendChatInfoResult", id, reason == JCConferenceReason.JCConferenceReasonNone, reason));
            return id;
        }

        #endregion

        #region Queries and reserved meetings

        /// <summary>Whether a meeting is going (started and not ended), with its participants; result through onQueryGoingConfResult.</summary>
        public int QueryGoingConf(string confNumber)
        {
            int id = Cloud.NextOperationId();
            JCConferenceInfo info;
            lock (Cloud.StartedMeetings)
            {
                Cloud.StartedMeetings.TryGetValue(confNumber ?? "", out info);
            }
            List<JCConferenceParticipant> members = info?.Participants.ToList();
            JCConferenceReason reason = info == null ? JCConferenceReason.JCConferenceReasonNotFound : JCConferenceReason.JCConferenceReasonNone;
            Cloud.Later(() => _callback?.onQueryGoingConfResult(id, info != null, (int)reason, info, members));
            return id;
        }

        public int QuerySingleConf(string confNumber)
        {
            int id = Cloud.NextOperationId();
            JCConferenceReserveInfo found = Cloud.IsOpen ? Cloud.Read(d => d.Reserves.FirstOrDefault(r => r.Info.ConfNumber == confNumber)?.Info) : null;
            JCConferenceReserveInfo copy = Copy(found);
            JCConferenceReason reason = copy == null ? JCConferenceReason.JCConferenceReasonNotFound : JCConferenceReason.JCConferenceReasonNone;
            Cloud.Later(() => _callback?.onQuerySingleConfResult(id, copy != null, (int)reason, copy));
            return id;
        }

        /// <summary>Schedules a meeting: it gets a number and uuid, and is kept in the store file; result through onReserveResult.</summary>
        public int Reserve(JCConferenceReserveInfo info)
        {
            if (!LoggedIn || !Cloud.IsOpen || info == null)
            {
                return -1;
            }
            int id = Cloud.NextOperationId();
            JCConferenceReserveInfo stored = Copy(info);
            stored.ConfNumber = NewConfNumber();
            stored.Uuid = Guid.NewGuid().ToString("N");
            stored.Creator = string.IsNullOrEmpty(stored.Creator) ? _client.userId : stored.Creator;
            stored.CreatorName = string.IsNullOrEmpty(stored.CreatorName) ? _client.displayName : stored.CreatorName;
            stored.State = JCConferenceReserveInfoChangeType.Add;
            long now = Cloud.NowMs();
            Cloud.Change(d =>
            {
                d.Reserves.Add(new Cloud.Reserve { Info = stored, Created = now, Updated = now });
                return 0;
            });
            JCConferenceReserveInfo answer = Copy(stored);
            Cloud.Log("reserved " + stored.ConfNumber);
            Cloud.Later(() => _callback?.onReserveResult(id, true, (int)JCConferenceReason.JCConferenceReasonNone, answer));
            return id;
        }

        /// <summary>Changes a reserved meeting (found by uuid, else number) made by this user; result through onEditReserveResult.</summary>
        public int EditReserve(JCConferenceReserveInfo info)
        {
            if (!LoggedIn || !Cloud.IsOpen || info == null)
            {
                return -1;
            }
            int id = Cloud.NextOperationId();
            JCConferenceReason reason = Cloud.Change(d =>
            {
                Cloud.Reserve r = d.Reserves.FirstOrDefault(x => !string.IsNullOrEmpty(info.Uuid) ? x.Info.Uuid == info.Uuid : x.Info.ConfNumber == info.ConfNumber);
                if (r == null)
                {
                    return JCConferenceReason.JCConferenceReasonNotFound;
                }
                if (!IsMine(r.Info))
                {
                    return JCConferenceReason.JCConferenceReasonNotPermitted;
                }
                JCConferenceReserveInfo changed = Copy(info);
                changed.Uuid = r.Info.Uuid;
                changed.ConfNumber = r.Info.ConfNumber;
                changed.Creator = r.Info.Creator;
                changed.CreatorName = r.Info.CreatorName;
                changed.Members = changed.Members ?? r.Info.Members;
                changed.State = JCConferenceReserveInfoChangeType.Update;
                r.Info = changed;
                r.Updated = Cloud.NowMs();
                return JCConferenceReason.JCConferenceReasonNone;
            });
            Cloud.Later(() => _callback?.onEditReserveResult(id, reason == JCConferenceReason.JCConferenceReasonNone, (int)reason));
            return id;
        }

        /// <summary>Deletes reserved meetings made by this user, by uuid or number; result through onDeleteReserveResult.</summary>
        public void DeleteReserve(List<string> ids)
        {
            int id = Cloud.NextOperationId();
            int removed = !LoggedIn || !Cloud.IsOpen || ids == null ? 0 : Cloud.Change(d =>
            {
                List<Cloud.Reserve> gone = d.Reserves.Where(r => (ids.Contains(r.Info.Uuid) || ids.Contains(r.Info.ConfNumber)) && IsMine(r.Info)).ToList();
                long now = Cloud.NowMs();
                foreach (Cloud.Reserve r in gone)
                {
                    d.Reserves.Remove(r);
                    d.RemovedReserves.Add(new Cloud.Removed { ConfNumber = r.Info.ConfNumber, Time = now });
                }
                return gone.Count;
            });
            JCConferenceReason reason = removed > 0 ? JCConferenceReason.JCConferenceReasonNone : JCConferenceReason.JCConferenceReasonNotFound;
            Cloud.Later(() => CallOptional("onDeleteReserveResult", id, removed > 0, (int)reason));
        }

        public void ReserveAddMember(string confNumber, JCConferenceReserveMember member)
        {
            ChangeMembers("onReserveAddMemberResult", confNumber, members =>
            {
                members.RemoveAll(m => m.Identify == member.Identify);
                members.Add(Copy(member));
            });
        }

        public void ReserveRemoveSelf(string confNumber)
        {
            string me = _client?.userId;
            ChangeMembers("onReserveRemoveSelfResult", confNumber, members => members.RemoveAll(m => m.Identify == me));
        }

        private void ChangeMembers(string resultCallback, string confNumber, Action<List<JCConferenceReserveMember>> change)
        {
            int id = Cloud.NextOperationId();
            bool ok = LoggedIn && Cloud.IsOpen && Cloud.Change(d =>
            {
                Cloud.Reserve r = d.Reserves.FirstOrDefault(x => x.Info.ConfNumber == confNumber);
                if (r == null)
                {
                    return false;
                }
                r.Info.Members = r.Info.Members ?? new List<JCConferenceReserveMember>();
                change(r.Info.Members);
                r.Info.State = JCConferenceReserveInfoChangeType.Update;
                r.Updated = Cloud.NowMs();
                return true;
            });
            JCConferenceReason reason = ok ? JCConferenceReason.JCConferenceReasonNone : JCConferenceReason.JCConferenceReasonNotFound;
            Cloud.Later(() => CallOptional(resultCallback, id, ok, (int)reason));
        }

        /// <summary>This user's reserved meetings added, changed and removed since lastUpdateTime (ms; 0 = all); result through onRefreshReservedConfResult.</summary>
        public int RefreshReservedConf(long lastUpdateTime)
        {
            if (!LoggedIn || !Cloud.IsOpen)
            {
                return -1;
            }
            int id = Cloud.NextOperationId();
            long now = Cloud.NowMs();
            List<JCConferenceReserveInfo> add = new List<JCConferenceReserveInfo>();
            List<JCConferenceReserveInfo> update = new List<JCConferenceReserveInfo>();
            List<string> remove = new List<string>();
            Cloud.Read(d =>
            {
                foreach (Cloud.Reserve r in d.Reserves.Where(x => IsMine(x.Info) || IsMember(x.Info)))
                {
                    if (r.Created > lastUpdateTime)
                    {
                        add.Add(Copy(r.Info));
                    }
                    else if (r.Updated > lastUpdateTime)
                    {
                        update.Add(Copy(r.Info));
                    }
                }
                remove.AddRange(d.RemovedReserves.Where(x => x.Time > lastUpdateTime && lastUpdateTime > 0).Select(x => x.ConfNumber));
                return 0;
            });
            Cloud.Later(() => _callback?.onRefreshReservedConfResult(id, true, (int)JCConferenceReason.JCConferenceReasonNone, now, add, update, remove));
            return id;
        }

        /// <summary>No invitation ever reaches the stand-in, so there is no candidate to reject.</summary>
        public void RejectCandidate(string confNumber)
        {
        }

        #endregion

        #region Helpers

        private bool IsMine(JCConferenceReserveInfo info)
        {
            return info.Creator == _client?.userId;
        }

        private bool IsMember(JCConferenceReserveInfo info)
        {
            return info.Members != null && info.Members.Any(m => m.Identify == _client?.userId);
        }

        /// <summary>A started meeting, or a reserved one opened as a meeting (not yet kept as started).</summary>
        private static JCConferenceInfo FindMeeting(string confNumber)
        {
            lock (Cloud.StartedMeetings)
            {
                if (confNumber != null && Cloud.StartedMeetings.TryGetValue(confNumber, out JCConferenceInfo started))
                {
                    return started;
                }
            }
            Cloud.Reserve r = Cloud.IsOpen ? Cloud.Read(d => d.Reserves.FirstOrDefault(x => x.Info.ConfNumber == confNumber)) : null;
            if (r == null)
            {
                return null;
            }
            return new JCConferenceInfo
            {
                ConfNumber = r.Info.ConfNumber,
                ConfUuid = r.Info.Uuid,
                Title = r.Info.Title,
                Password = r.Info.Password ?? "",
                Creator = r.Info.Creator,
                CreatorName = r.Info.CreatorName,
                CreateTime = r.Created,
                StartTime = r.Info.StartTime,
                Extra = "{}",
                AllVideo = true,
                AllowJoinBeforeChairman = r.Info.AllowJoinBeforeChairman,
                AllowParticipantUnmute = true,
                AllowParticipantOpenVideo = true,
                ChairmanVideoOpen = r.Info.ChairmanVideoOpen,
            };
        }

        private static string NewConfNumber()
        {
            while (true)
            {
                string number = Cloud.Digits(9);
                bool used;
                lock (Cloud.StartedMeetings)
                {
                    used = Cloud.StartedMeetings.ContainsKey(number);
                }
                if (!used && !(Cloud.IsOpen && Cloud.Read(d => d.Reserves.Any(r => r.Info.ConfNumber == number))))
                {
                    return number;
                }
            }
        }

        private static string Option(Dictionary<string, string> opts, string key)
        {
            return opts.TryGetValue(key, out string value) && !string.IsNullOrEmpty(value) ? value : null;
        }

        private static T Copy<T>(T o) where T : class
        {
            return o == null ? null : JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(o));
        }

        private void Command(JCConferenceCommandInfoType type, List<JCConferenceParticipant> changed, Action<JCConferenceCommandInfo> details = null)
        {
            JCConferenceCommandInfo command = new JCConferenceCommandInfo
            {
                Type = type,
                OperatorUserId = Self?.UserId,
                ChangedConfInfo = ConferenceInfo,
                ChangedParticipants = changed ?? new List<JCConferenceParticipant>(),
            };
            details?.Invoke(command);
            Cloud.Later(() => _callback?.onCommandReceivedResult(command));
            foreach (JCConferenceParticipant p in command.ChangedParticipants)
            {
                Updated(p);
            }
        }

        private void ParticipantCommand(JCConferenceCommandInfoType type, JCConferenceParticipant p)
        {
            Command(type, new List<JCConferenceParticipant> { p });
        }

        private void Updated(JCConferenceParticipant p)
        {
            Cloud.Later(() => _callback?.onConferenceParticipantUpdate(p, new JCConferenceParticipantChangedParam()));
        }

        /// <summary>
        /// Results of the calls only the SelmeVex side makes (chat, term, reservation members) go to
        /// methods that only its callback class has, so they are found by name on the callback.
        /// </summary>
        private void CallOptional(string method, params object[] args)
        {
            _callback?.GetType().GetMethod(method)?.Invoke(_callback, args);
        }

        #endregion
    }
}
