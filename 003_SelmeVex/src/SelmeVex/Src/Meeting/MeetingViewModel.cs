/*
 * State of one meeting that its windows show: MeetingWindow, MeetingFloatWindow and
 * ScreenShareControlMenu all take it as DataContext. JMMeeting owns it and writes the device and
 * record flags as they change; the windows write the panel flags and the title. Opening the chat
 * panel clears the unread count that JMMeeting raises for each message received while it is closed.
 */
using System.ComponentModel;
using System.Windows;

namespace SelmeVex.Src.Meeting
{
    public class MeetingViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Names are passed as string literals, and each must match the bound property exactly or
        /// bindings on it stop updating. With no subscribers the call does nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 加入会议或主持人变化后，按会议信息刷新
        /// </summary>
        public void UpdateInfo(JMMeeting meeting)
        {
            // A missing meeting or ConfInfo leaves every flag at its previous value rather than
            // resetting it.
            if (meeting == null || meeting.ConfInfo == null)
            {
                return;
            }
            MeetingLock = meeting.ConfInfo.Lock;
            // Delegating here lets one call refresh both the lock and the mic state.
            UpdateMicStatus(meeting);
        }

        /// <summary>
        /// 按自己在会议中的音频状态刷新麦克风状态
        /// </summary>
        public void UpdateMicStatus(JMMeeting meeting)
        {
            // Without SelfParticipant the mic flag keeps its previous value.
            if (meeting == null || meeting.ConfInfo == null || meeting.ConfInfo.SelfParticipant == null)
            {
                return;
            }
            MicOn = meeting.ConfInfo.SelfParticipant.IsAudio;
        }

        /// <summary>
        /// Set by the windows, not by UpdateInfo; nothing in this class derives it from the
        /// meeting.
        /// </summary>
        private string _title;
        /// <summary>
        /// 窗口标题：会议号与会议时长
        /// </summary>
        public string Title
        {
            get { return _title; }
            set
            {
                // Every setter in this class raises PropertyChanged only on a real change, so
                // assigning the same value again causes no binding refresh.
                if (_title != value)
                {
                    _title = value;
                    OnPropertyChanged("Title");
                }
            }
        }

        private bool _micOn;
        public bool MicOn
        {
            get { return _micOn; }
            set
            {
                if (_micOn != value)
                {
                    _micOn = value;
                    OnPropertyChanged("MicOn");
                    // MicOff has no field of its own and is read from _micOn, so it must be
                    // announced here too; otherwise controls bound to MicOff would keep the old
                    // state.
                    OnPropertyChanged("MicOff");
                }
            }
        }

        public bool MicOff
        {
            get { return !_micOn; }
        }

        private bool _cameraOn;
        public bool CameraOn
        {
            get { return _cameraOn; }
            set
            {
                if (_cameraOn != value)
                {
                    _cameraOn = value;
                    OnPropertyChanged("CameraOn");
                }
            }
        }

        private bool _speakerOn;
        public bool SpeakerOn
        {
            get { return _speakerOn; }
            set
            {
                if (_speakerOn != value)
                {
                    _speakerOn = value;
                    OnPropertyChanged("SpeakerOn");
                }
            }
        }

        private bool _recordOn;
        public bool RecordOn
        {
            get { return _recordOn; }
            set
            {
                if (_recordOn != value)
                {
                    _recordOn = value;
                    OnPropertyChanged("RecordOn");
                }
            }
        }

        private bool _onlyRecordAudio;
        /// <summary>
        /// 当前录制是否只录音频
        /// </summary>
        public bool OnlyRecordAudio
        {
            get { return _onlyRecordAudio; }
            set
            {
                if (_onlyRecordAudio != value)
                {
                    _onlyRecordAudio = value;
                    OnPropertyChanged("OnlyRecordAudio");
                }
            }
        }

        private bool _meetingLock;
        public bool MeetingLock
        {
            get { return _meetingLock; }
            set
            {
                if (_meetingLock != value)
                {
                    _meetingLock = value;
                    OnPropertyChanged("MeetingLock");
                }
            }
        }

        private bool _memberListOn;
        /// <summary>
        /// 成员列表是否打开
        /// </summary>
        public bool MemberListOn
        {
            get { return _memberListOn; }
            set
            {
                if (_memberListOn != value)
                {
                    _memberListOn = value;
                    OnPropertyChanged("MemberListOn");
                }
            }
        }

        private bool _chatRoomOn;
        /// <summary>
        /// 聊天室是否打开，打开时未读数清零
        /// </summary>
        public bool ChatRoomOn
        {
            get { return _chatRoomOn; }
            set
            {
                if (_chatRoomOn != value)
                {
                    _chatRoomOn = value;
                    OnPropertyChanged("ChatRoomOn");
                }
                // Checked outside the change test, so assigning true to an already open panel
                // still zeros the count. Assigning false leaves the count as it is.
                if (value)
                {
                    UnreadCount = 0;
                }
            }
        }

        private int _unreadCount;
        /// <summary>
        /// 聊天室关闭时收到的消息数
        /// </summary>
        public int UnreadCount
        {
            get { return _unreadCount; }
            set
            {
                if (_unreadCount != value)
                {
                    _unreadCount = value;
                    OnPropertyChanged("UnreadCount");
                    // Both derived properties read _unreadCount, so they are announced with it to
                    // keep the badge text and its visibility in step.
                    OnPropertyChanged("UnreadCountStr");
                    OnPropertyChanged("UnreadFlagVisibility");
                }
            }
        }

        /// <summary>
        /// 未读数角标文字，超过 99 显示 99+
        /// </summary>
        public string UnreadCountStr
        {
            // Examples: 5 gives "5", 99 gives "99", and 100 or more gives "99+". Zero gives "0",
            // but the badge is then collapsed.
            get { return _unreadCount > 99 ? "99+" : _unreadCount.ToString(); }
        }

        public Visibility UnreadFlagVisibility
        {
            // Any count above zero shows the badge; zero, the value after the chat panel opens,
            // hides it.
            get { return _unreadCount > 0 ? Visibility.Visible : Visibility.Collapsed; }
        }
    }
}
