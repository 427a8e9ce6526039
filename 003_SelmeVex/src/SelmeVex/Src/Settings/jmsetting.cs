/*
 * Holds the app's user settings and the settings window. A single lazily created instance, reached
 * through Shard, reads and writes meeting, record and video options as small JSON objects kept in
 * three strings of Properties.Settings, and stores volume and gain values directly. Each
 * JSON-backed getter parses its string again on every read and falls back to a fixed default when
 * the text fails to parse or the key is absent; each setter merges its key into the parsed object
 * and saves at once. DeviceSelectChanged switches the live camera, microphone or speaker through
 * JCManager, rolls back to the previous device when a start fails, and reports success through
 * DeviceChanged. The static window helpers keep at most one SettingWindow open and clear the
 * reference when it closes.
 */
using System;
using System.Linq;
using System.Windows;
using System.IO;

using System.Windows.Controls;
using SelmeVex.Src.CustomControls;
using JCSDK;

using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SelmeVex.Src.Settings
{
    class JMSetting
    {
        /// <summary>
        /// Raised after a device switch takes effect, with the device type and its id; for
        /// AspectRatio the id is null.
        /// </summary>
        public event DeviceSelectChanged DeviceChanged;

        /// <summary>
        /// A public delegate field rather than an event; the MaxResolution setter invokes it after
        /// a changed value has been saved.
        /// </summary>
        public Action MaxResolutionChanged;

        /// <summary>
        /// Static and shared; set while a settings window is open and reset to null by
        /// SettingWindowClosedEvent.
        /// </summary>
        private static SettingWindow _settingWindow = null;

        /// <summary>
        /// Backing field for the instance returned by Shard.
        /// </summary>
        private static JMSetting _setting;

        /// <summary>
        /// Builds and shows the window on the first call, or brings the open one forward. The
        /// Closed handler belongs to the shared instance, so closing the window clears
        /// _settingWindow and the next call builds a fresh window.
        /// </summary>
        public static void ShowSettingWindow(Window owner)
        {
            if (_settingWindow == null)
            {
                _settingWindow = new SettingWindow();
                _settingWindow.Owner = owner;
                _settingWindow.Closed += Shard().SettingWindowClosedEvent;
                _settingWindow.Show();
            }
            else
            {
                // Reassigning Owner re-parents an already open window to whichever window asked
                // for it this time.
                _settingWindow.Owner = owner;
                _settingWindow.Activate();
            }
        }

        /// <summary>
        /// Close raises Closed, so SettingWindowClosedEvent clears the static reference; with no
        /// window open nothing happens.
        /// </summary>
        public static void CloseSettingWindow()
        {
            if (_settingWindow != null)
            {
                _settingWindow.Close();
            }
        }

        void SettingWindowClosedEvent(object sender, EventArgs e)
        {
            if (_settingWindow != null)
            {
                // Unsubscribe before dropping the reference so the shared instance keeps no
                // handler attached to a closed window.
                _settingWindow.Closed -= SettingWindowClosedEvent;
                _settingWindow = null;
            }
        }

        /// <summary>
        /// Applies a device choice from the settings UI. Each branch first looks the device up by
        /// id; an unknown id shows a warning on the settings window and changes nothing. When a
        /// start fails, the previously used device is restarted so the user keeps a working one,
        /// and DeviceChanged is raised only after a successful start.
        /// </summary>
        public void DeviceSelectChanged(DeviceType deviceType, string deviceId)
        {
            if (deviceType == DeviceType.Camera)
            {
                JCSDK.JCMediaDevice.JCMediaDeviceCamera camera = JCManager.Shared().GetCamera(deviceId);
                if (camera == null)
                {
                    CustomControls.MessageWindow.ShowWarningOnWindow(_settingWindow, Strings.StartCameraFailedDescription);
                    return;
                }
                // Kept so that a failed start can restore the old default and restart that camera.
                var previousCameraId = JCManager.Shared().DefaultCameraId;
                // The default is updated even when the camera is closed, so in that case the
                // choice is only recorded for the next start and no event is raised.
                JCManager.Shared().DefaultCameraId = camera.cameraId;
                if (JCManager.Shared().MediaDevice.cameraOpen)
                {
                    // The running camera is stopped before the new one is started.
                    JCManager.Shared().MediaDevice.stopCamera();
                    if (JCManager.Shared().MediaDevice.startCamera(camera))
                    {
                        if (DeviceChanged != null)
                        {
                            DeviceChanged(DeviceType.Camera, camera.cameraId);
                        }
                    }
                    else
                    {
                        CustomControls.MessageWindow.ShowWarningOnWindow(_settingWindow, Strings.StartCameraFailedDescription);
                        JCManager.Shared().DefaultCameraId = previousCameraId;
                        JCManager.Shared().MediaDevice.startCamera(JCManager.Shared().GetCamera(previousCameraId));
                    }
                }
            }
            else if (deviceType == DeviceType.Intput)
            {
                JCSDK.JCMediaDevice.JCMediaDeviceInput mic = JCManager.Shared().GetInput(deviceId);
                if (mic == null)
                {
                    CustomControls.MessageWindow.ShowWarningOnWindow(_settingWindow, Strings.StartMicrophoneFailedDescription);
                    return;
                }
                // Only the first started input is examined: choosing the mic that is already
                // running returns without restarting it or raising DeviceChanged.
                if (JCManager.Shared().MediaDevice.StartedAudioInputs.Count > 0)
                {
                    JCSDK.JCMediaDevice.JCMediaDeviceInput startedMic = JCManager.Shared().MediaDevice.StartedAudioInputs.First();
                    if (startedMic.inputId == mic.inputId)
                    {
                        return;
                    }
                    else
                    {
                        JCManager.Shared().MediaDevice.stopInput(startedMic);
                    }
                }
                // DefaultInputId changes only after a successful start, so on failure it still
                // names the previous mic, which the else branch restarts.
                if (JCManager.Shared().MediaDevice.startInput(mic))
                {
                    JCManager.Shared().DefaultInputId = mic.inputId;
                    if (DeviceChanged != null)
                        DeviceChanged(DeviceType.Intput, mic.inputId);
                }
                else
                {
                    CustomControls.MessageWindow.ShowWarningOnWindow(_settingWindow, Strings.StartMicrophoneFailedDescription);
                    JCManager.Shared().MediaDevice.startInput(JCManager.Shared().GetInput(JCManager.Shared().DefaultInputId));
                }
            }
            else if (deviceType == DeviceType.Output)
            {
                JCSDK.JCMediaDevice.JCMediaDeviceOutput speaker = JCManager.Shared().GetOutput(deviceId);
                if (speaker == null)
                {
                    CustomControls.MessageWindow.ShowWarningOnWindow(_settingWindow, Strings.StartSpeakerFailedDescription);
                    return;
                }
                // Output is stopped unconditionally before the new speaker starts; on failure
                // DefaultOutputId still names the old speaker, so that one is restarted.
                JCManager.Shared().MediaDevice.stopOutput();
                if (JCManager.Shared().MediaDevice.startOutput(speaker))
                {
                    JCManager.Shared().DefaultOutputId = speaker.outputId;
                    if (DeviceChanged != null)
                        DeviceChanged(DeviceType.Output, speaker.outputId);
                }
                else
                {
                    CustomControls.MessageWindow.ShowWarningOnWindow(_settingWindow, Strings.StartSpeakerFailedDescription);
                    JCManager.Shared().MediaDevice.startOutput(JCManager.Shared().GetOutput(JCManager.Shared().DefaultOutputId));
                }
            }
            else if (deviceType == DeviceType.AspectRatio)
            {
                // No device work is done for this type; the event is raised with a null id every
                // time it arrives.
                if (DeviceChanged != null)
                    DeviceChanged(DeviceType.AspectRatio, null);
            }
        }

        /// <summary>
        /// Parses the stored record JSON; any exception during parsing yields null, which every
        /// caller treats as "no stored values".
        /// </summary>
        private JObject RecordSettingJsonStringToJObject()
        {
            try
            {
                return JObject.Parse(_settings.RecordSettingJsonString);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same pattern for the meeting JSON, which the camera, mic, AV1, copy-link, reminder,
        /// space-key and max-resolution properties share.
        /// </summary>
        private JObject MeetingSettingJsonStringToJObject()
        {
            try
            {
                return JObject.Parse(_settings.MeetingSettingJsonString);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same pattern for the video JSON, which in this class holds just the aspect ratio.
        /// </summary>
        private JObject VideoSettingJsonStringToJObject()
        {
            try
            {
                return JObject.Parse(_settings.VideoSettingJsonString);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Base folder under the user's Personal (Documents) folder; the default record directory
        /// is created beneath it.
        /// </summary>
        string _appDir = string.Format("{0}\\DalveTra", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
        /// <summary>
        /// Every persisted value goes through this shared settings object, and each setter calls
        /// Save right away.
        /// </summary>
        readonly Properties.Settings _settings = Properties.Settings.Default;

        /// <summary>
        /// The three counts are in memory only and are clamped to zero or above by their setters.
        /// </summary>
        int _cameraRenderCount;

        int _microphoneCount;

        int _speakerCount;
        string _recordDir;

        /// <summary>
        /// Plain in-memory value, never persisted.
        /// </summary>
        string _recordDirWhenRecordStart;

        /// <summary>
        /// Key of the record directory inside the record JSON.
        /// </summary>
        string path = "path";

        /// <summary>
        /// Each bool field below caches the last value read or written, and the string after it is
        /// its key in the meeting JSON; the setters compare against this cache to skip unchanged
        /// writes.
        /// </summary>
        bool _isCameraOnWhenJoinMeeting;

        string isCameraOnString = "isCameraOn";

        bool _isMicrophoneOnWhenJoinMeeting;

        string isMicrophoneOnOnString = "isMicrophoneOn";

        /// <summary>
        /// Fields initialised to true match getters that return true when their key is absent.
        /// </summary>
        bool _isAv1 = true;

        string isAv1 = "isAv1";

        bool _isCopyLinkWhenJoinMeeting;

        string isCopyLinkString = "isCopyLink";

        bool _isParticipantJoinOrLeaveRemindOn = true;

        string isParticipantJoinOrLeaveRemindOnString = "isParticipantJoinOrLeaveRemindOn";

        bool _isClickSpaceToTurnOnMic = true;

        string isClickSpaceToTurnOnMicString = "isClickSpaceToTurnOnMic";

        /// <summary>
        /// 入会时允许开始的最大视频分辨率配置。
        /// </summary>
        public enum JMSettingMaxResolution
        {
            /// <summary>
            /// Stored as its int value: 360P is 0, 720P is 1, 1080P is 2.
            /// </summary>
            MaxResolution360P,
            MaxResolution720P,
            MaxResolution1080P,
        }

        JMSettingMaxResolution _maxResolution;

        string maxResolutionString = "maxResolution";

        /// <summary>
        /// Auto and Original alias Width16Height9 (all 0), so saving either of them writes 0 and
        /// reading it back gives Width16Height9; Width1Height1 is 1.
        /// </summary>
        public enum JMSettingAspectRatio {
            Width16Height9,
            Width1Height1,
            Auto = Width16Height9,
            Original = Width16Height9
        }

        JMSettingAspectRatio _aspectRatio;

        string aspectRatioString = "aspectRatio";

        /// <summary>
        /// Negative assignments clamp to zero: setting -1 stores 0.
        /// </summary>
        public int CameraRenderCount
        {
            get{
                return _cameraRenderCount;
            }
            set {
                _cameraRenderCount = Math.Max(value, 0);
            }
        }

        public int MicrophoneCount
        {
            get
            {
                return _microphoneCount;
            }
            set{
                _microphoneCount = Math.Max(value, 0);
            }
        }

        public int SpeakerCount
        {
            get
            {
                return _speakerCount;
            }
            set
            {
                _speakerCount = Math.Max(value, 0);
            }
        }

        /// <summary>
        /// Lazy single instance: the first call creates it and later calls return the same object.
        /// </summary>
        public static JMSetting Shard()
        {
            if (_setting == null)
            {
                _setting = new JMSetting();
            }
            return _setting;
        }

        /// <summary>
        /// Reads the record JSON each time. The getter also refreshes _recordDir, which the setter
        /// uses to skip unchanged writes.
        /// </summary>
        public string RecordDir
        {
            get
            {
                JObject json = RecordSettingJsonStringToJObject();
                if (json == null || json[path] == null)
                {
                    // With no stored path, falls back to "record file" under _appDir and creates
                    // it if needed, so callers get a directory that exists; a stored path is
                    // returned as is, without checking that it exists.
                    _recordDir = _appDir + "\\record file";
                    if (!Directory.Exists(_recordDir))
                    {
                        Directory.CreateDirectory(_recordDir);
                    }
                    return _recordDir;
                }
                else
                {
                    _recordDir = json[path].ToString();
                    return _recordDir;
                }
            }
            set
            {
                // Null, empty, or equal to the cached value is ignored without touching storage.
                if (string.IsNullOrEmpty(value) || value.Equals(_recordDir))
                {
                    return;
                }
                _recordDir = value;
                JObject json = RecordSettingJsonStringToJObject();
                // When the stored text is missing or fails to parse, a fresh object replaces it,
                // so any other content in that string is dropped.
                if (json == null)
                {
                    json = new JObject();
                }
                // JObject.Add throws on an existing key, hence the split between Add and the
                // indexer.
                if (json[path] == null)
                {
                    json.Add(path, _recordDir);
                }
                else
                {
                    json[path] = _recordDir;
                }
                _settings.RecordSettingJsonString = json.ToString();
                _settings.Save();
            }
        }

        public string RecordDirWhenRecordStart
        {
            get { return _recordDirWhenRecordStart; }
            set
            {
                if (_recordDirWhenRecordStart != value)
                {
                    _recordDirWhenRecordStart = value;
                }
            }
        }

        /// <summary>
        /// When the key is absent the getter returns false without updating the field, so the
        /// setter's early return compares against whatever value was last cached.
        /// </summary>
        public bool IsCameraOnWhenJoinMeeting
        {
            get
            {
                JObject json = MeetingSettingJsonStringToJObject();
                if (json == null || json[isCameraOnString] == null)
                {
                    return false;
                }
                // Value<bool> converts the token, and the result is cached for the setter's
                // comparison.
                _isCameraOnWhenJoinMeeting = json.Value<bool>(isCameraOnString);
                return _isCameraOnWhenJoinMeeting;
            }
            set
            {
                if (_isCameraOnWhenJoinMeeting.Equals(value))
                {
                    return;
                }
                _isCameraOnWhenJoinMeeting = value;
                JObject json = MeetingSettingJsonStringToJObject();
                if (json == null)
                {
                    json = new JObject();
                }
                if (json[isCameraOnString] == null)
                {
                    json.Add(isCameraOnString, _isCameraOnWhenJoinMeeting);
                }
                else
                {
                    json[isCameraOnString] = _isCameraOnWhenJoinMeeting;
                }
                _settings.MeetingSettingJsonString = json.ToString();
                _settings.Save();
            }
        }

        /// <summary>
        /// Same read, merge and save pattern under the isMicrophoneOn key; defaults to false.
        /// </summary>
        public bool IsMicrophoneOnWhenJoinMeeting
        {
            get
            {
                JObject json = MeetingSettingJsonStringToJObject();
                if (json == null || json[isMicrophoneOnOnString] == null)
                {
                    return false;
                }
                _isMicrophoneOnWhenJoinMeeting = json.Value<bool>(isMicrophoneOnOnString);
                return _isMicrophoneOnWhenJoinMeeting;
            }
            set
            {
                if (_isMicrophoneOnWhenJoinMeeting.Equals(value))
                {
                    return;
                }
                _isMicrophoneOnWhenJoinMeeting = value;
                JObject json = MeetingSettingJsonStringToJObject();
                if (json == null)
                {
                    json = new JObject();
                }
                if (json[isMicrophoneOnOnString] == null)
                {
                    json.Add(isMicrophoneOnOnString, _isMicrophoneOnWhenJoinMeeting);
                }
                else
                {
                    json[isMicrophoneOnOnString] = _isMicrophoneOnWhenJoinMeeting;
                }
                _settings.MeetingSettingJsonString = json.ToString();
                _settings.Save();
            }
        }

        /// <summary>
        /// Defaults to true when the key is absent; MeetingSetting's AV1 and H264 toggles both read
        /// and write this single flag.
        /// </summary>
        public bool IsAV1
        {
            get
            {
                JObject json = MeetingSettingJsonStringToJObject();
                if (json == null || json[isAv1] == null)
                {
                    return true;
                }
                _isAv1 = json.Value<bool>(isAv1);
                return _isAv1;
            }
            set
            {
                if (_isAv1.Equals(value))
                {
                    return;
                }
                _isAv1 = value;
                JObject json = MeetingSettingJsonStringToJObject();
                if (json == null)
                {
                    json = new JObject();
                }
                if (json[isAv1] == null)
                {
                    json.Add(isAv1, _isAv1);
                }
                else
                {
                    json[isAv1] = _isAv1;
                }
                _settings.MeetingSettingJsonString = json.ToString();
                _settings.Save();
            }
        }

        /// <summary>
        /// Same pattern under isCopyLink; defaults to false.
        /// </summary>
        public bool IsCopyLinkWhenJoinMeeting
        {
            get
            {
                JObject json = MeetingSettingJsonStringToJObject();
                if (json == null || json[isCopyLinkString] == null)
                {
                    return false;
                }
                _isCopyLinkWhenJoinMeeting = json.Value<bool>(isCopyLinkString);
                return _isCopyLinkWhenJoinMeeting;
            }
            set
            {
                if (_isCopyLinkWhenJoinMeeting.Equals(value))
                {
                    return;
                }
                _isCopyLinkWhenJoinMeeting = value;
                JObject json = MeetingSettingJsonStringToJObject();
                if (json == null)
                {
                    json = new JObject();
                }
                if (json[isCopyLinkString] == null)
                {
                    json.Add(isCopyLinkString, _isCopyLinkWhenJoinMeeting);
                }
                else
                {
                    json[isCopyLinkString] = _isCopyLinkWhenJoinMeeting;
                }
                _settings.MeetingSettingJsonString = json.ToString();
                _settings.Save();
            }
        }

        /// <summary>
        /// Same pattern under isParticipantJoinOrLeaveRemindOn; defaults to true.
        /// </summary>
        public bool IsParticipantJoinOrLeaveRemindOn
        {
            get
            {
                JObject json = MeetingSettingJsonStringToJObject();
                if (json == null || json[isParticipantJoinOrLeaveRemindOnString] == null)
                {
                    return true;
                }
                _isParticipantJoinOrLeaveRemindOn = json.Value<bool>(isParticipantJoinOrLeaveRemindOnString);
                return _isParticipantJoinOrLeaveRemindOn;
            }
            set
            {
                if (_isParticipantJoinOrLeaveRemindOn.Equals(value))
                {
                    return;
                }
                _isParticipantJoinOrLeaveRemindOn = value;
                JObject json = MeetingSettingJsonStringToJObject();
                if (json == null)
                {
                    json = new JObject();
                }
                if (json[isParticipantJoinOrLeaveRemindOnString] == null)
                {
                    json.Add(isParticipantJoinOrLeaveRemindOnString, _isParticipantJoinOrLeaveRemindOn);
                }
                else
                {
                    json[isParticipantJoinOrLeaveRemindOnString] = _isParticipantJoinOrLeaveRemindOn;
                }
                _settings.MeetingSettingJsonString = json.ToString();
                _settings.Save();
            }
        }

        /// <summary>
        /// Same pattern under isClickSpaceToTurnOnMic; defaults to true.
        /// </summary>
        public bool IsClickSpaceToTurnOnMic
        {
            get
            {
                JObject json = MeetingSettingJsonStringToJObject();
                if (json == null || json[isClickSpaceToTurnOnMicString] == null)
                {
                    return true;
                }
                _isClickSpaceToTurnOnMic = json.Value<bool>(isClickSpaceToTurnOnMicString);
                return _isClickSpaceToTurnOnMic;
            }
            set
            {
                if (_isClickSpaceToTurnOnMic.Equals(value))
                {
                    return;
                }
                _isClickSpaceToTurnOnMic = value;
                JObject json = MeetingSettingJsonStringToJObject();
                if (json == null)
                {
                    json = new JObject();
                }
                if (json[isClickSpaceToTurnOnMicString] == null)
                {
                    json.Add(isClickSpaceToTurnOnMicString, _isClickSpaceToTurnOnMic);
                }
                else
                {
                    json[isClickSpaceToTurnOnMicString] = _isClickSpaceToTurnOnMic;
                }
                _settings.MeetingSettingJsonString = json.ToString();
                _settings.Save();
            }
        }

        /// <summary>
        /// Stored as an int; an absent key or unparsable JSON gives 1080P. Unlike the bool getters,
        /// this getter always refreshes _maxResolution, including when it falls back to the
        /// default.
        /// </summary>
        public JMSettingMaxResolution MaxResolution
        {
            get
            {
                JObject json = MeetingSettingJsonStringToJObject();
                if (json == null || json[maxResolutionString] == null)
                {
                    _maxResolution = JMSettingMaxResolution.MaxResolution1080P;
                }
                else
                {
                    // The token is converted through its text, so a stored 1 reads back as
                    // MaxResolution720P.
                    _maxResolution = (JMSettingMaxResolution)Convert.ToInt32(json[maxResolutionString].ToString());
                }
                return _maxResolution;
            }
            set
            {
                if (_maxResolution.Equals(value))
                {
                    return;
                }
                _maxResolution = value;
                JObject json = MeetingSettingJsonStringToJObject();
                if (json == null)
                {
                    json = new JObject();
                }
                if (json[maxResolutionString] == null)
                {
                    json.Add(maxResolutionString, (int)_maxResolution);
                }
                else
                {
                    json[maxResolutionString] = (int)_maxResolution;
                }
                _settings.MeetingSettingJsonString = json.ToString();
                _settings.Save();

                // Raised only when the value actually changed, and after it is saved, so listeners
                // that read MaxResolution see the new value.
                MaxResolutionChanged?.Invoke();
            }
        }

        /// <summary>
        /// Kept in the video JSON rather than the meeting JSON; an absent key gives Width16Height9
        /// without updating the cache.
        /// </summary>
        public JMSettingAspectRatio AspectRatio
        {
            get
            {
                JObject json = VideoSettingJsonStringToJObject();
                if (json == null || json[aspectRatioString] == null)
                {
                    return JMSettingAspectRatio.Width16Height9;
                }
                _aspectRatio = (JMSettingAspectRatio)Convert.ToInt32(json[aspectRatioString].ToString());
                return _aspectRatio;
            }
            set
            {
                if (_aspectRatio.Equals(value))
                {
                    return;
                }
                _aspectRatio = value;
                JObject json = VideoSettingJsonStringToJObject();
                if (json == null)
                {
                    json = new JObject();
                }
                if (json[aspectRatioString] == null)
                {
                    json.Add(aspectRatioString, (int)_aspectRatio);
                }
                else
                {
                    json[aspectRatioString] = (int)_aspectRatio;
                }
                _settings.VideoSettingJsonString = json.ToString();
                _settings.Save();
            }
        }

        /// <summary>
        /// The volume and gain values are plain typed entries of Properties.Settings; every set
        /// saves at once, with no change check or range clamp.
        /// </summary>
        public int MicrophoneVolume
        {
            get
            {
                return _settings.MicrophoneVolume;
            }
            set
            {
                _settings.MicrophoneVolume = value;
                _settings.Save();
            }
        }

        public int SpeakerVolume
        {
            get
            {
                return _settings.SpeakerVolume;
            }
            set
            {
                _settings.SpeakerVolume = value;
                _settings.Save();
            }
        }

        public bool IsMicGainOn
        {
            get
            {
                return _settings.IsMicGainOn;
            }
            set
            {
                _settings.IsMicGainOn = value;
                _settings.Save();
            }
        }

        public bool IsSpeakerGainOn
        {
            get
            {
                return _settings.IsSpeakerGainOn;
            }
            set
            {
                _settings.IsSpeakerGainOn = value;
                _settings.Save();
            }
        }
    }
}
