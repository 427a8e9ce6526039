/*
 * One row of the meeting chat (JMMeeting.ImMsgDataSource): either a text message, sent or
 * received, public or private, or a time row that JMMeeting inserts when three minutes or more
 * pass between messages. Timestamps are milliseconds since the epoch (TimeUtil). JMMeeting fills in
 * the peer's name and avatar when it adds the row and may later move the avatar to the next row of
 * the same person, and the send result arrives after the row is shown, so those notify.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using SelmeVex.Utils;

namespace SelmeVex.Src.Meeting.IM
{
    public class JMMeetingImMsgModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 文字消息
        /// </summary>
        /// <param name="content">消息内容</param>
        /// <param name="isSend">true 为自己发送，false 为收到</param>
        public JMMeetingImMsgModel(string content, bool isSend)
        {
            Type = IMMsgType.MsgTypeText;
            Content = content;
            IsSendOrReceived = isSend;
            _sendResult = true;
            Timestamp = TimeUtil.Convert2Timestamp(DateTime.Now);
        }

        /// <summary>
        /// 时间分隔行
        /// </summary>
        public JMMeetingImMsgModel(double timestamp)
        {
            Type = IMMsgType.MsgTypeTime;
            Timestamp = timestamp;
        }

        /// <summary>
        /// 时间分隔行显示的时间
        /// </summary>
        public string TimeString
        {
            get { return Type == IMMsgType.MsgTypeTime ? TimeUtil.Convert2DateTime((long)Timestamp).ToString("HH:mm") : null; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public IMMsgType Type { get; private set; }

        public string Content { get; private set; }

        /// <summary>
        /// 发送时的操作 Id，用来匹配发送结果
        /// </summary>
        public int Cookie { get; set; }

        /// <summary>
        /// true 为公聊，false 为私聊
        /// </summary>
        public bool IsPublicOrPrivate { get; set; }

        /// <summary>
        /// true 为自己发送，false 为收到
        /// </summary>
        public bool IsSendOrReceived { get; private set; }

        /// <summary>
        /// 发送时为接收者，收到时为发送者；公聊发送时为空
        /// </summary>
        public string PeerUserId { get; set; }

        public bool PeerUserIsVerified { get; set; }

        private double _timestamp;
        /// <summary>
        /// 毫秒时间戳，重发时更新
        /// </summary>
        public double Timestamp
        {
            get { return _timestamp; }
            set
            {
                if (_timestamp != value)
                {
                    _timestamp = value;
                    OnPropertyChanged("Timestamp");
                }
            }
        }

        private bool _sendResult;
        /// <summary>
        /// 发送是否成功，失败时可重发
        /// </summary>
        public bool SendResult
        {
            get { return _sendResult; }
            set
            {
                if (_sendResult != value)
                {
                    _sendResult = value;
                    OnPropertyChanged("SendResult");
                }
            }
        }

        private string _peerDisplayName;
        public string PeerDisplayName
        {
            get { return _peerDisplayName; }
            set
            {
                if (_peerDisplayName != value)
                {
                    _peerDisplayName = value;
                    OnPropertyChanged("PeerDisplayName");
                }
            }
        }

        private Visibility _peerDisplayNameVisibility = Visibility.Visible;
        /// <summary>
        /// 同一人连续的消息只在第一条显示名字
        /// </summary>
        public Visibility PeerDisplayNameVisibility
        {
            get { return _peerDisplayNameVisibility; }
            set
            {
                if (_peerDisplayNameVisibility != value)
                {
                    _peerDisplayNameVisibility = value;
                    OnPropertyChanged("PeerDisplayNameVisibility");
                }
            }
        }

        private ImageSource _avatarSource;
        /// <summary>
        /// 收到消息的发送者头像，同一人连续的消息只在最后一条显示
        /// </summary>
        public ImageSource AvatarSource
        {
            get { return _avatarSource; }
            set
            {
                if (_avatarSource != value)
                {
                    _avatarSource = value;
                    OnPropertyChanged("AvatarSource");
                }
            }
        }
    }
}
