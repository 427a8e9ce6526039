/*
 * One participant as the meeting views see it: the video tiles (MemberVideoView) and the rows of
 * the member list bind to it. JMMeeting keeps one per participant in MemberDataSource and refreshes
 * it with UpdateInfo whenever the SDK reports a change; the views also set their own flags on it
 * (hover buttons, selection, the speaker border, the subscribed video size).
 * The chat room uses a model that stands for "everyone" (GetEveryoneModel) as a public chat target.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using JCSDK;
using SelmeVex.Utils;

namespace SelmeVex.Src.Meeting
{
    /// <summary>
    /// Settable properties store the value and raise PropertyChanged only when it differs. NickName
    /// and NetStatus also update DisplayName and PoorNetVisibility on every assignment, and
    /// DisplayName drops the cached avatar.
    /// </summary>
    public class MemberViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 聊天对象“所有人”的 UserId，不会与真实成员的 UserId 重复
        /// </summary>
        public const string EveryoneUserId = "#everyone#";

        /// <summary>
        /// 聊天对象“所有人”
        /// </summary>
        public static MemberViewModel GetEveryoneModel()
        {
            // Builds a new instance on each call, so callers must compare it by UserId. Only
            // UserId, DisplayName and IsVerified are set; NickName stays null because DisplayName
            // is assigned directly, and IsMyself, IsHost, AudioOn, VideoOn and the rest keep their
            // defaults.
            MemberViewModel model = new MemberViewModel();
            model.UserId = EveryoneUserId;
            // The text is resolved once here, so an instance built earlier keeps its text if the
            // string resources change later.
            model.DisplayName = Strings.Get("STRING_Everyone");
            // Set explicitly because a new instance starts with IsVerified false.
            model.IsVerified = true;
            return model;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 用成员信息更新，IsMyself 需在调用前设置（自己的认证状态取自账号）
        /// </summary>
        public void UpdateInfo(JCConference.JCConferenceParticipant participant)
        {
            // A null participant leaves the model unchanged, including IsVerified.
            if (participant == null)
            {
                return;
            }
            UserId = participant.UserId;
            // Goes through NickName, whose setter also writes DisplayName, which drops the cached
            // avatar. A rename reported by the SDK therefore regenerates the picture on the next
            // read.
            NickName = participant.DisplayName;
            IsHost = participant.IsChairman;
            IsHandUp = participant.IsHandUp;
            AudioOn = participant.IsAudio;
            VideoOn = participant.IsVideo;
            RenderId = participant.RenderId;
            NetStatus = participant.NetStatus;
            // IsMyself is only read here. If it is still false when this runs, the local user is
            // marked verified whatever the account says, until a later UpdateInfo runs after the
            // flag is set.
            IsVerified = IsMyself ? JCAccountManager.Shared.IsVerified : true;
        }

        private string _userId;
        /// <summary>
        /// Other code matches on this key: the chat target list finds the current target by it, and
        /// the new-host dialog hands it back on confirm.
        /// </summary>
        public string UserId
        {
            get { return _userId; }
            set
            {
                if (_userId != value)
                {
                    _userId = value;
                    OnPropertyChanged("UserId");
                }
            }
        }

        private string _displayName;
        /// <summary>
        /// 显示的名字，头像由它生成
        /// </summary>
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                if (_displayName != value)
                {
                    _displayName = value;
                    // Clearing the cache and announcing AvatarSourceSize36 makes bindings call the
                    // getter again, which rebuilds the image from the new name.
                    _avatarSourceSize36 = null;
                    OnPropertyChanged("DisplayName");
                    OnPropertyChanged("AvatarSourceSize36");
                }
            }
        }

        private string _nickName;
        /// <summary>
        /// 成员在会议中的昵称（改名时的原值），设置时同时更新 DisplayName
        /// </summary>
        public string NickName
        {
            get { return _nickName; }
            set
            {
                if (_nickName != value)
                {
                    _nickName = value;
                    OnPropertyChanged("NickName");
                }
                // Runs outside the change test, so each NickName assignment forces DisplayName
                // back to it, even if DisplayName had been set separately.
                DisplayName = value;
            }
        }

        private bool _isMyself;
        /// <summary>
        /// Read by the chat target list and the new-host dialog to leave the local user out, and by
        /// UpdateInfo to choose where verification comes from.
        /// </summary>
        public bool IsMyself
        {
            get { return _isMyself; }
            set
            {
                if (_isMyself != value)
                {
                    _isMyself = value;
                    OnPropertyChanged("IsMyself");
                }
            }
        }

        private bool _isHost;
        public bool IsHost
        {
            get { return _isHost; }
            set
            {
                if (_isHost != value)
                {
                    _isHost = value;
                    OnPropertyChanged("IsHost");
                }
            }
        }

        private bool _isHandUp;
        public bool IsHandUp
        {
            get { return _isHandUp; }
            set
            {
                if (_isHandUp != value)
                {
                    _isHandUp = value;
                    OnPropertyChanged("IsHandUp");
                }
            }
        }

        private bool _isVerified;
        public bool IsVerified
        {
            get { return _isVerified; }
            set
            {
                if (_isVerified != value)
                {
                    _isVerified = value;
                    OnPropertyChanged("IsVerified");
                }
            }
        }

        private bool _audioOn;
        public bool AudioOn
        {
            get { return _audioOn; }
            set
            {
                if (_audioOn != value)
                {
                    _audioOn = value;
                    OnPropertyChanged("AudioOn");
                }
            }
        }

        private bool _videoOn;
        public bool VideoOn
        {
            get { return _videoOn; }
            set
            {
                if (_videoOn != value)
                {
                    _videoOn = value;
                    OnPropertyChanged("VideoOn");
                }
            }
        }

        private bool _showChatButton;
        /// <summary>
        /// 成员列表中鼠标悬停时是否显示私聊按钮
        /// </summary>
        public bool ShowChatButton
        {
            get { return _showChatButton; }
            set
            {
                // The hover and selection flags are written only by the views. UpdateInfo leaves
                // them untouched, so an SDK refresh does not hide an open menu or button.
                if (_showChatButton != value)
                {
                    _showChatButton = value;
                    OnPropertyChanged("ShowChatButton");
                }
            }
        }

        private bool _showTakeBackHostButton;
        /// <summary>
        /// 成员列表中鼠标悬停时是否显示收回主持人按钮
        /// </summary>
        public bool ShowTakeBackHostButton
        {
            get { return _showTakeBackHostButton; }
            set
            {
                if (_showTakeBackHostButton != value)
                {
                    _showTakeBackHostButton = value;
                    OnPropertyChanged("ShowTakeBackHostButton");
                }
            }
        }

        private bool _isSelectedInMemberListView;
        /// <summary>
        /// 成员列表中该成员的菜单是否打开
        /// </summary>
        public bool IsSelectedInMemberListView
        {
            get { return _isSelectedInMemberListView; }
            set
            {
                if (_isSelectedInMemberListView != value)
                {
                    _isSelectedInMemberListView = value;
                    OnPropertyChanged("IsSelectedInMemberListView");
                }
            }
        }

        /// <summary>
        /// Starts at zero on all four sides, so no tile has a border until a view assigns one.
        /// </summary>
        private Thickness _borderThickness = new Thickness(0);
        /// <summary>
        /// 视频框边框，当前说话声音最大的成员为 2
        /// </summary>
        public Thickness BorderThickness
        {
            get { return _borderThickness; }
            set
            {
                // Thickness equality compares all four sides, so a change to any one side raises
                // the notification.
                if (_borderThickness != value)
                {
                    _borderThickness = value;
                    OnPropertyChanged("BorderThickness");
                }
            }
        }

        private ImageSource _avatarSourceSize36;
        /// <summary>
        /// 由名字生成的头像（72 像素，按 36 显示）
        /// </summary>
        public ImageSource AvatarSourceSize36
        {
            get
            {
                if (_avatarSourceSize36 == null)
                {
                    // Built on the first read at 72 by 72 pixels, then reused until DisplayName
                    // changes.
                    _avatarSourceSize36 = AvatarUtil.GetAvatarWithName(_displayName, 72, 72);
                }
                return _avatarSourceSize36;
            }
        }

        /// <summary>
        /// Copied from the participant on each UpdateInfo, so a render id changed by the SDK
        /// reaches bound views through the notification.
        /// </summary>
        private string _renderId;
        /// <summary>
        /// 成员视频的渲染 Id
        /// </summary>
        public string RenderId
        {
            get { return _renderId; }
            set
            {
                if (_renderId != value)
                {
                    _renderId = value;
                    OnPropertyChanged("RenderId");
                }
            }
        }

        private JCConference.JCConferencePictureSize _subscribedPictureSize;
        /// <summary>
        /// 当前订阅的视频尺寸
        /// </summary>
        public JCConference.JCConferencePictureSize SubscribedPictureSize
        {
            get { return _subscribedPictureSize; }
            set
            {
                // Holds whatever size a view last recorded; nothing in this class reads it.
                if (_subscribedPictureSize != value)
                {
                    _subscribedPictureSize = value;
                    OnPropertyChanged("SubscribedPictureSize");
                }
            }
        }

        private JCConference.JCConferenceNetStatus _netStatus;
        /// <summary>
        /// 成员网络状态，设置时同时更新 PoorNetVisibility
        /// </summary>
        public JCConference.JCConferenceNetStatus NetStatus
        {
            get { return _netStatus; }
            set
            {
                if (_netStatus != value)
                {
                    _netStatus = value;
                    OnPropertyChanged("NetStatus");
                }
                // Recomputed on every assignment, even when the status is unchanged. It is visible
                // only for NSBad, NSVeryBad and NSDisconnect, and any other status collapses it;
                // before NetStatus is first assigned it keeps its initial Collapsed.
                PoorNetVisibility = (value == JCConference.JCConferenceNetStatus.NSBad
                    || value == JCConference.JCConferenceNetStatus.NSVeryBad
                    || value == JCConference.JCConferenceNetStatus.NSDisconnect) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private Visibility _poorNetVisibility = Visibility.Collapsed;
        /// <summary>
        /// 网络差的标识
        /// </summary>
        public Visibility PoorNetVisibility
        {
            get { return _poorNetVisibility; }
            set
            {
                if (_poorNetVisibility != value)
                {
                    _poorNetVisibility = value;
                    OnPropertyChanged("PoorNetVisibility");
                }
            }
        }
    }
}
