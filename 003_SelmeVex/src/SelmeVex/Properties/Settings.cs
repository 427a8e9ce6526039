/*
 * User-scoped settings kept between runs (user.config). Every value is read and written by the
 * app itself; the *JsonString ones hold a JSON object that JMSetting / JCAccountManager parse
 * with JObject.Parse, so they start as (and read an empty value as) an empty object.
 */
using System.Configuration;

namespace SelmeVex.Properties
{
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// A single shared instance is built when the type initializes; Synchronized makes access
        /// to it thread-safe. Setters only change the in-memory values, and user.config is written
        /// when Save() is called on Default.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// 空值（例如某些设置提供程序把未改动的项存成空串）当作空的 JSON 对象
        /// </summary>
        private static string JsonOrEmptyObject(string json)
        {
            // For example, null or "" becomes "{}". Any other text, including whitespace or
            // invalid JSON, is returned unchanged.
            return string.IsNullOrEmpty(json) ? "{}" : json;
        }

        /// <summary>
        /// 匿名入会时的昵称
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string AnonymousJoinNickname
        {
            // Each getter casts this[...] to the declared type. The DefaultSettingValue text is
            // converted to that type, so "False" reads as false and "50" reads as 50.
            get { return ((string)(this["AnonymousJoinNickname"])); }
            set { this["AnonymousJoinNickname"] = value; }
        }

        /// <summary>
        /// 界面语言 en-US / zh-CN，空则跟随系统
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string Localizations
        {
            get { return ((string)(this["Localizations"])); }
            set { this["Localizations"] = value; }
        }

        /// <summary>
        /// 崩溃日志是否已上传
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        public bool Uploaded
        {
            // Defaults to True, so a fresh profile has nothing marked as awaiting upload.
            get { return ((bool)(this["Uploaded"])); }
            set { this["Uploaded"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool AutoLogin
        {
            get { return ((bool)(this["AutoLogin"])); }
            set { this["AutoLogin"] = value; }
        }

        /// <summary>
        /// 自动登录的方式（JMLoginType）
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        public int LoginType
        {
            // Kept as a plain int; the default "0" reads as 0, and no check here limits which
            // values can be stored.
            get { return ((int)(this["LoginType"])); }
            set { this["LoginType"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool SavePassword
        {
            get { return ((bool)(this["SavePassword"])); }
            set { this["SavePassword"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string Username
        {
            get { return ((string)(this["Username"])); }
            set { this["Username"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string Password
        {
            get { return ((string)(this["Password"])); }
            set { this["Password"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string EnterpriseLoginServer
        {
            get { return ((string)(this["EnterpriseLoginServer"])); }
            set { this["EnterpriseLoginServer"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string Email
        {
            get { return ((string)(this["Email"])); }
            set { this["Email"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool EmailAutoLogin
        {
            get { return ((bool)(this["EmailAutoLogin"])); }
            set { this["EmailAutoLogin"] = value; }
        }

        /// <summary>
        /// DPAPI 加密后的密码（Base64）
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string EmailPassword
        {
            // This property does no conversion of its own: it stores and returns whatever string
            // it is given, so producing and reading the encrypted form falls to the callers.
            get { return ((string)(this["EmailPassword"])); }
            set { this["EmailPassword"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("{}")]
        public string MeetingSettingJsonString
        {
            // Only the getters of the four JSON settings pass through JsonOrEmptyObject. A setter
            // given "" stores "", which then reads back as "{}".
            get { return JsonOrEmptyObject((string)(this["MeetingSettingJsonString"])); }
            set { this["MeetingSettingJsonString"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("{}")]
        public string RecordSettingJsonString
        {
            get { return JsonOrEmptyObject((string)(this["RecordSettingJsonString"])); }
            set { this["RecordSettingJsonString"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("{}")]
        public string VideoSettingJsonString
        {
            get { return JsonOrEmptyObject((string)(this["VideoSettingJsonString"])); }
            set { this["VideoSettingJsonString"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("{}")]
        public string RequestAuthCodeJsonString
        {
            get { return JsonOrEmptyObject((string)(this["RequestAuthCodeJsonString"])); }
            set { this["RequestAuthCodeJsonString"] = value; }
        }

        /// <summary>
        /// 麦克风音量 0-100
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("50")]
        public int MicrophoneVolume
        {
            // The 0-100 range is not enforced here; for example, setting 150 reads back as 150.
            get { return ((int)(this["MicrophoneVolume"])); }
            set { this["MicrophoneVolume"] = value; }
        }

        /// <summary>
        /// 扬声器音量 0-100
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("50")]
        public int SpeakerVolume
        {
            get { return ((int)(this["SpeakerVolume"])); }
            set { this["SpeakerVolume"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool IsMicGainOn
        {
            // Both gain switches default to off.
            get { return ((bool)(this["IsMicGainOn"])); }
            set { this["IsMicGainOn"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool IsSpeakerGainOn
        {
            get { return ((bool)(this["IsSpeakerGainOn"])); }
            set { this["IsSpeakerGainOn"] = value; }
        }
    }
}
