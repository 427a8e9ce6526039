/*
 * Builds the entries for the meeting's more-actions menus: security and meeting settings,
 * feedback, and camera choice. Each settings entry takes its check mark from the current ConfInfo
 * value; on click it flips its own mark and then sends the matching value to the conference
 * engine. Camera entries come from the SDK camera list, with the default camera checked, and
 * choosing another camera goes through JMSetting. Most builders return null for a null meeting,
 * while the video list still returns camera entries.
 */
using JCSDK;
using SelmeVex.Src.CustomControls;
using SelmeVex.Src.Settings;
using System.Collections.Generic;
using System.Windows;

namespace SelmeVex.Src.Meeting.Menu
{
    class MeetingSettingItems
    {
        /// <summary>
        /// The result is ordered as title, three security entries, split line, title, two meeting
        /// entries (eight in all); a null meeting gives null.
        /// </summary>
        public static List<JCMenuItem> GetSafeAndMeetingSettingList(JMMeeting _meeting)
        {
            if (_meeting == null)
            {
                return null;
            }
            List<JCMenuItem> itemList = new List<JCMenuItem>();
            //加入会议安全设置选项
            itemList.Add(Items.GetTitleItem("STRING_Safe"));
            List<JCMenuItem> safeItemList = GetSafeSettingsList(_meeting);
            foreach (var item in safeItemList)
            {
                itemList.Add(item);
            }
            itemList.Add(Items.GetSplitLineItem());
            //加入会议设置相关选项
            itemList.Add(Items.GetTitleItem("STRING_MeetingSetting"));
            List<JCMenuItem> settingItemList = GetMeetingSettingsList(_meeting);
            foreach (var item in settingItemList)
            {
                itemList.Add(item);
            }
            return itemList;
        }

        public static List<JCMenuItem> GetSafeSettingsList(JMMeeting _meeting)
        {
            return new List<JCMenuItem>()
            {
                GetLockItem(_meeting),
                GetAllowUnmuteItem(_meeting),
                GetAllowOpenCameraItem(_meeting)
            };
        }

        public static List<JCMenuItem> GetMeetingSettingsList(JMMeeting _meeting)
        {
            return new List<JCMenuItem>()
            {
                GetJoinMuteItem(_meeting),
                GetJoinCloseCameraItem(_meeting),
            };
        }

        /// <summary>
        /// 锁定会议
        /// </summary>
        /// <returns></returns>
        private static JCMenuItem GetLockItem(JMMeeting _meeting)
        {
            if (_meeting == null)
            {
                return null;
            }

            // The check mark starts from ConfInfo.Lock; a click flips the mark and calls Lock with
            // no value passed.
            JCMenuItem _lockitem = new JCMenuItem("STRING_LockMeeting", Items.CheckIconPath);
            _lockitem.IsChecked = _meeting.ConfInfo.Lock;
            _lockitem.Click += (o, e) =>
            {
                _lockitem.IsChecked = !_lockitem.IsChecked;
                _meeting.ConfEngine.Lock();
            };
            // FindResource throws if the SelectIconTextMenuItem style is missing from the
            // application resources.
            _lockitem.Style = (Style)Application.Current.FindResource("SelectIconTextMenuItem");
            return _lockitem;
        }

        /// <summary>
        /// 许与会者解除静音
        /// </summary>
        /// <returns></returns>
        private static JCMenuItem GetAllowUnmuteItem(JMMeeting _meeting)
        {
            if (_meeting == null)
            {
                return null;
            }

            JCMenuItem _allowUnmuteitem = new JCMenuItem("STRING_AllowParticipantsToUnmute", Items.CheckIconPath);
            _allowUnmuteitem.IsChecked = _meeting.ConfInfo.AllowParticipantUnmute; ;
            _allowUnmuteitem.Click += (o, e) =>
            {
                _allowUnmuteitem.IsChecked = !_allowUnmuteitem.IsChecked;
                // The value sent is 1 if the item is checked after the flip, else 0; for example,
                // clicking an unchecked item checks it and sends 1.
                _meeting.ConfEngine.SetConferenceProperty(JCConference.JCConferencePropertyType.kJMConferencePropertyAllowParticipantUnmute,
                    _allowUnmuteitem.IsChecked ? 1 : 0);
            };
            _allowUnmuteitem.Style = (Style)Application.Current.FindResource("SelectIconTextMenuItem");
            return _allowUnmuteitem;
        }

        /// <summary>
        /// 允许与会者打开摄像头
        /// </summary>
        /// <returns></returns>
        private static JCMenuItem GetAllowOpenCameraItem(JMMeeting _meeting)
        {
            if (_meeting == null)
            {
                return null;
            }

            JCMenuItem _allowOpenCameraitem = new JCMenuItem("STRING_AllowParticipantsOpenCamera", Items.CheckIconPath);
            _allowOpenCameraitem.IsChecked = _meeting.ConfInfo.AllowParticipantOpenVideo;
            _allowOpenCameraitem.Click += (o, e) =>
            {
                _allowOpenCameraitem.IsChecked = !_allowOpenCameraitem.IsChecked;
                // Same flip-then-send pattern as the unmute entry, applied to the open-video
                // property.
                _meeting.ConfEngine.SetConferenceProperty(JCConference.JCConferencePropertyType.kJCConferencePropertyAllowParticipantOpenVideo,
                    _allowOpenCameraitem.IsChecked ? 1 : 0);
            };
            _allowOpenCameraitem.Style = (Style)Application.Current.FindResource("SelectIconTextMenuItem");
            return _allowOpenCameraitem;
        }

        /// <summary>
        /// 新参会者静音加入
        /// </summary>
        /// <returns></returns>
        private static JCMenuItem GetJoinMuteItem(JMMeeting _meeting)
        {
            if (_meeting == null)
            {
                return null;
            }

            JCMenuItem _joinMuteitem = new JCMenuItem("STRING_MuteWhenParticipantsJoin", Items.CheckIconPath);
            _joinMuteitem.IsChecked = _meeting.ConfInfo.ParticipantMuteWhenJoined;
            _joinMuteitem.Click += (o, e) =>
            {
                _joinMuteitem.IsChecked = !_joinMuteitem.IsChecked;
                // Same flip-then-send pattern, applied to the mute-on-join property.
                _meeting.ConfEngine.SetConferenceProperty(JCConference.JCConferencePropertyType.kJCConferencePropertyParticipantMuteWhenJoined,
                    _joinMuteitem.IsChecked ? 1 : 0);
            };
            _joinMuteitem.Style = (Style)Application.Current.FindResource("SelectIconTextMenuItem");
            return _joinMuteitem;
        }

        /// <summary>
        /// 新参会者关闭摄像头加入
        /// </summary>
        /// <returns></returns>
        private static JCMenuItem GetJoinCloseCameraItem(JMMeeting _meeting)
        {
            if (_meeting == null)
            {
                return null;
            }

            JCMenuItem _joinCloseCameraitem = new JCMenuItem("STRING_CloseCameraWhenParticipantsJoin", Items.CheckIconPath);
            _joinCloseCameraitem.IsChecked = _meeting.ConfInfo.ParticipantVideoOffWhenJoined;
            _joinCloseCameraitem.Click += (o, e) =>
            {
                _joinCloseCameraitem.IsChecked = !_joinCloseCameraitem.IsChecked;
                // Same flip-then-send pattern, applied to the video-off-on-join property.
                _meeting.ConfEngine.SetConferenceProperty(JCConference.JCConferencePropertyType.kJCConferencePropertyParticipantVideoOffWhenJoined,
                    _joinCloseCameraitem.IsChecked ? 1 : 0);
            };
            _joinCloseCameraitem.Style = (Style)Application.Current.FindResource("SelectIconTextMenuItem");
            return _joinCloseCameraitem;
        }

        public static JCMenuItem GetFeedbackItem(JMMeeting _meeting)
        {
            if (_meeting == null)
            {
                return null;
            }
            JCMenuItem _feedbackItem = new JCMenuItem("STRING_Feedback", null);
            _feedbackItem.Click += (o, e) =>
            {
                var feedbackWindow = new FeedbackWindow();

                // Each click opens a new feedback window whose send event is routed to the
                // meeting's UploadLog; ShowDialog blocks until that window closes.
                feedbackWindow.SendBtnClick += _meeting.UploadLog;

                feedbackWindow.ShowDialog();
            };
            _feedbackItem.Style = (Style)Application.Current.FindResource("SelectIconTextMenuItem");
            return _feedbackItem;
        }
    }
    class VideoSettingItems
    {
        public static List<JCMenuItem> GetVideoDeviceSettingItems(JMMeeting _meeting)
        {
            List<JCMenuItem> list = new List<JCMenuItem>();
            
            var cameraList = GetCameraList();

            // GetCameraList returns null when there are no cameras, so its title is skipped as
            // well.
            if (cameraList != null && cameraList.Count > 0)
            {
                foreach (var item in cameraList)
                {
                    list.Add(item);
                }
            }
            // Without a meeting only the camera entries are returned, with no split line or
            // settings entry.
            if (_meeting != null)
            {
                list.Add(Items.GetSplitLineItem());
                string iconPath = "pack://application:,,,/Res/MeetingIcon/camera_28.png";
                JCMenuItem _cameraSettingItem = new JCMenuItem("STRING_VideoSetting", iconPath);
                _cameraSettingItem.IsChecked = true;
                _cameraSettingItem.Click += (o, e) =>
                {
                    JMSetting.ShowSettingWindow(_meeting.MeetingWindow);
                };
                _cameraSettingItem.Style = (Style)Application.Current.FindResource("SelectIconTextMenuItem");
                list.Add(_cameraSettingItem);
            }
            return list;
        }

        static List<JCMenuItem> GetCameraList()
        {
            var list = new List<JCMenuItem>();

            // The title is added first but is discarded if no camera is found.
            list.Add(Items.GetTitleItem("STRING_ChooseCamera"));

            List<JCMediaDevice.JCMediaDeviceCamera> tempList = JCManager.Shared().MediaDevice.cameraDevices;
            if (tempList.Count == 0)
            {
                return null;
            }
            for (int i = 0; i < tempList.Count; i++)
            {
                JCMediaDevice.JCMediaDeviceCamera _camera = tempList[i];
                list.Add(GetCameraItem(_camera));
            }
            return list;
        }

        static JCMenuItem GetCameraItem(JCMediaDevice.JCMediaDeviceCamera _camera)
        {
            JCMenuItem _cameraItem = new JCMenuItem(_camera.cameraName, Items.CheckIconPath);
            JCMediaDevice.JCMediaDeviceCamera defaultCamera = JCManager.Shared().DefaultCamera();
            _cameraItem.Header = _camera.cameraName;
            _cameraItem.ToolTip = _camera.cameraName;
            _cameraItem.Tag = _camera.cameraId;
            // The checked entry is the camera whose id equals the default camera's id.
            _cameraItem.IsChecked = _camera.cameraId == defaultCamera.cameraId;
            _cameraItem.Click += (o, e) =>
            {
                // Clicking the checked camera does nothing; any other camera passes its id, stored
                // in Tag, to JMSetting.
                if (!_cameraItem.IsChecked)
                {
                    JMSetting.Shard().DeviceSelectChanged(DeviceType.Camera, _cameraItem.Tag.ToString());
                }
            };
            _cameraItem.Style = (Style)Application.Current.FindResource("SelectIconTextMenuItem");
            return _cameraItem;
        }
    }
}
