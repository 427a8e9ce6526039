/*
 * Wraps one conference participant, looked up by UserId, as a bindable WPF list row. UpdateInfo is
 * the single refresh path. It re-reads the participant from JCConfManager.Shared, raises change
 * notices for every computed icon, visibility and label property, and then rebuilds the name,
 * sub-text and hand state. The computed getters read only the cached participant field, so they
 * show the state taken at the last UpdateInfo call. The button properties in the video region are
 * set from outside and do not depend on the participant.
 */
using SelmeVex;
using static JCSDK.JCConference;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace PelleLin.Src.Conference.Participant
{
    public class ParticipantItemModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the handler to nothing; it raises the event only when at least one listener is
        /// attached, so notices sent before a view binds are dropped.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChangedEventArgs e = new PropertyChangedEventArgs(propertyName);
                PropertyChanged(this, e);
            }
        }

        private string mUserId;
        /// <summary>
        /// Key used by UpdateInfo to look the participant up; it must be set before UpdateInfo is
        /// called, or the lookup uses a null or stale id.
        /// </summary>
        public string UserId
        {
            get
            {
                return mUserId;
            }
            set
            {
                if (mUserId != value)
                {
                    mUserId = value;
                    OnPropertyChanged("UserId");
                }
            }
        }

        /// <summary>
        /// Plain field, unrelated to participant.IsVideo read by the icon getters; assigning it
        /// raises no change notice.
        /// </summary>
        public bool IsVideo;
        /// <summary>
        /// Cached participant that every computed getter reads; it changes only inside UpdateInfo.
        /// </summary>
        private JCConferenceParticipant participant;
        private const string ImgDir = "pack://application:,,,/Res/PeldaBexImage/";

        private string mUserName;

        /// <summary>
        /// 更新参数
        /// </summary>
        public void UpdateInfo()
        {
            // The field is overwritten before the null check, so a null result also clears the
            // cached participant while no change notice is raised.
            participant = JCConfManager.Shared.Conference.ConferenceInfo.Participant(UserId);

            if (participant == null)
            {
                return;
            }

            // These properties have no backing fields and are computed on read, so raising their
            // names here is the only way the view learns they may have changed.
            OnPropertyChanged("VideoIcon");
            OnPropertyChanged("AudioIcon");
            OnPropertyChanged("AudioIconVisibility");
            OnPropertyChanged("NotMuteAudioIconVisibility");
            OnPropertyChanged("CameraIconVisibility");
            OnPropertyChanged("CloseCameraIconVisibility");
            OnPropertyChanged("OneLineVisibility");
            OnPropertyChanged("TwoLineVisibility");
            OnPropertyChanged("AvatarIcon");
            OnPropertyChanged("MuteButtonText");


            // Sub-text is built from up to three parts joined by ", ", in the order host, you,
            // joining; for a host who is the local user and not yet joined it becomes Strings.Host
            // + ", " + Strings.You + ", " + Strings.Joining.
            string subText = "";

            if (participant.IsChairman)
            {
                subText = Strings.Host;
            }

            // The local user is matched by comparing user ids with ConferenceInfo.SelfParticipant.
            if (JCConfManager.Shared.Conference.ConferenceInfo.SelfParticipant.UserId == participant.UserId)
            {
                if (string.IsNullOrEmpty(subText))
                {
                    subText = Strings.You;
                }
                else
                {
                    subText = subText + ", " + Strings.You;
                }
            }

            if (!participant.IsJoined)
            {
                if (string.IsNullOrEmpty(subText))
                {
                    subText = Strings.Joining;
                }
                else
                {
                    subText = subText + ", " + Strings.Joining;
                }
            }

            // UserName only notifies when the value differs, while SubText and HandVisibility
            // notify on every call.
            UserName = participant.DisplayName;
            SubText = subText;
            this.HandVisibility = participant.IsHandUp ? Visibility.Visible : Visibility.Collapsed;
        }

        public ImageSource VideoIcon
        {
            get
            {
                // The on image is the default and is replaced only when a participant exists with
                // video off, so a missing participant shows video on.
                ImageSource image = this.NewMemoryBitmap(ImgDir + "pl_video_on.png");
                if (participant != null && !participant.IsVideo)
                {
                    image = this.NewMemoryBitmap(ImgDir + "pl_video_off.png");
                }

                return image;
            }
        }

        /// <summary>
        /// Returns the first label while the participant is not muted and the second while muted,
        /// and an empty string when there is no participant.
        /// </summary>
        public string MuteButtonText
        {
            get
            {
                if (participant != null)
                {
                    if (!participant.IsMute)
                    {
                        return "静音";
                    }
                    else
                    {
                        return "解除静音";
                    }
                }
                else
                {
                    return "";
                }
            }
        }

        public ImageSource AudioIcon
        {
            get
            {
                // Unlike VideoIcon, the default here is the off image; the on image needs audio
                // present and not muted.
                ImageSource image = this.NewMemoryBitmap(ImgDir + "pl_voice_off.png");
                if (participant != null && participant.IsAudio && !participant.IsMute)
                {
                    image = this.NewMemoryBitmap(ImgDir + "pl_voice_on.png");
                }

                return image;
            }
        }

        public Visibility AudioIconVisibility
        {
            get
            {
                if (participant != null)
                {
                    // Hidden rather than Collapsed, so the icon keeps its layout space; guests and
                    // unmuted users with audio both hide it.
                    if (participant.Type == JCConferenceParticipantType.Guest || (participant.IsAudio && !participant.IsMute))
                    {
                        return Visibility.Hidden;
                    }
                }

                return Visibility.Visible;
            }
        }

        public Visibility NotMuteAudioIconVisibility
        {
            get
            {
                // For a non-guest this is the exact inverse of AudioIconVisibility, so it shows
                // only when audio is on and not muted.
                if (AudioIconVisibility != Visibility.Visible && participant.Type != JCConferenceParticipantType.Guest)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        public Visibility CameraIconVisibility
        {
            get
            {
                // Only participants of type User can show either camera icon; for other types both
                // this and CloseCameraIconVisibility are Collapsed.
                if (participant != null && participant.IsVideo && participant.Type == JCConferenceParticipantType.User)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        public Visibility CloseCameraIconVisibility
        {
            get
            {
                // For a User the two camera icons are complementary: this one shows exactly when
                // video is off.
                if (participant != null && CameraIconVisibility != Visibility.Visible && participant.Type == JCConferenceParticipantType.User)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        public Visibility TwoLineVisibility
        {
            get
            {
                // Uses the same host and self tests as the sub-text, so the two-line layout
                // appears when the sub-text has Host or You; a joining state alone keeps one line.
                if (participant != null && (participant.IsChairman || JCConfManager.Shared.Conference.ConferenceInfo.SelfParticipant.UserId == participant.UserId))
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        public Visibility OneLineVisibility
        {
            get
            {
                // Always the inverse of TwoLineVisibility, so exactly one layout is Visible.
                if (TwoLineVisibility != Visibility.Visible)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        private string _subText = "";
        public string SubText
        {
            get
            {
                return _subText;
            }
            set
            {
                _subText = value;
                OnPropertyChanged("SubText");
            }
        }

        private Visibility _handVisibility = Visibility.Collapsed;
        public Visibility HandVisibility
        {
            get
            {
                return _handVisibility;
            }
            set
            {
                _handVisibility = value;
                OnPropertyChanged("HandVisibility");
            }
        }

        public ImageSource AvatarIcon
        {
            get
            {
                // Hosts get the host avatar, and everyone else, including a missing participant,
                // gets the default one.
                ImageSource image = this.NewMemoryBitmap(ImgDir + "pl_default_head.png");
                if (participant != null && participant.IsChairman)
                {
                    image = this.NewMemoryBitmap(ImgDir + "pl_host_head.png");
                }

                return image;
            }
        }

        public string UserName
        {
            get
            {
                return mUserName;
            }
            set
            {
                if (mUserName != value)
                {
                    mUserName = value;
                    OnPropertyChanged("UserName");
                }
            }
        }

        public ParticipantItemModel()
        {
        }

        /// <summary>
        /// Sets only the name and id; the participant stays null until UpdateInfo runs, so computed
        /// properties fall back to their no-participant values.
        /// </summary>
        public ParticipantItemModel(string name, string id)
        {
            this.UserName = name;
            this.UserId = id;
        }

        #region ==== 视频全屏相关 ==========

        private bool mCanSwitchVideo;
        public bool CanSwitchVideo
        {
            get
            {
                return mCanSwitchVideo;
            }
            set
            {
                if (mCanSwitchVideo != value)
                {
                    mCanSwitchVideo = value;
                    OnPropertyChanged("CanSwitchVideo");
                    // BtnBgColor is derived from mCanSwitchVideo, so it is announced together with
                    // CanSwitchVideo.
                    OnPropertyChanged("BtnBgColor");
                }
            }
        }

        /// <summary>
        /// A new brush is made on every read: the first colour when switching is allowed, the
        /// second otherwise.
        /// </summary>
        public Brush BtnBgColor
        {
            get
            {
                if (mCanSwitchVideo)
                {
                    return new SolidColorBrush(Color.FromArgb(0xff, 0x40, 0xba, 0xf7));
                }
                else
                {
                    return new SolidColorBrush(Color.FromArgb(0xff, 0xbd, 0xbd, 0xbd));
                }
            }
        }

        private Visibility btnVisibility = Visibility.Collapsed;
        public Visibility BtnVisibility
        {
            get
            {
                return btnVisibility;
            }
            set
            {
                if (btnVisibility != value)
                {
                    btnVisibility = value;
                    OnPropertyChanged("BtnVisibility");
                }
            }
        }

        private Visibility btnMoreVisibility = Visibility.Collapsed;
        public Visibility BtnMoreVisibility
        {
            get
            {
                return btnMoreVisibility;
            }
            set
            {
                if (btnMoreVisibility != value)
                {
                    btnMoreVisibility = value;
                    OnPropertyChanged("BtnMoreVisibility");
                }
            }
        }

        private Visibility viewPartBtnVisibility = Visibility.Collapsed;
        public Visibility ViewPartBtnVisibility
        {
            get
            {
                return viewPartBtnVisibility;
            }
            set
            {
                if (viewPartBtnVisibility != value)
                {
                    viewPartBtnVisibility = value;
                    OnPropertyChanged("ViewPartBtnVisibility");
                }
            }
        }

      

        /// <summary>
        /// Every icon getter calls this on each read, so each binding read decodes a fresh image
        /// rather than sharing one.
        /// </summary>
        private System.Windows.Media.Imaging.BitmapImage NewMemoryBitmap(string filePath)
        {
            System.Windows.Media.Imaging.BitmapImage bitmapImage = null;
            try
            {
                System.IO.MemoryStream memoryStream = null;

                //如果是内存资源
                if (filePath.StartsWith("pack://application"))
                {

                    //获取bitmap
                    System.Windows.Media.Imaging.PngBitmapEncoder pngBitmapEncoder = new System.Windows.Media.Imaging.PngBitmapEncoder();
                    // Pack URIs are resources inside the application, not files, so the frame is
                    // decoded from the URI and re-encoded as PNG into memory.
                    pngBitmapEncoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(new Uri(filePath)));
                    memoryStream = new System.IO.MemoryStream();

                    pngBitmapEncoder.Save(memoryStream);
                }
                else
                {
                    // Other paths are read whole from disk, so the file is not held open after
                    // this call.
                    memoryStream = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(filePath));
                }

                bitmapImage = new System.Windows.Media.Imaging.BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.StreamSource = memoryStream;
                bitmapImage.EndInit();
            }
            catch (Exception)
            {
                // Any failure, such as a missing resource or unreadable file, yields null, so icon
                // properties may return null to the view.
                bitmapImage = null;
            }

            return bitmapImage;
        }
        #endregion
    }
}
