/*
 * Keeps the signed-in user's account state and passes account SDK callbacks on to UI subscribers
 * through public delegate fields. Nickname, verified real name and verification status are cached
 * in fields and backed by the MtcProfDb profile store. Member limits come from an HTTP query and
 * fall back to defaults after logout. Auth-code requests are throttled per account by a JSON list
 * of timestamps kept in application settings. The single instance registers itself as the
 * JCAccount callback, so server results come back through the On* methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Principal;
using System.Windows;
using JCSDK;
using static JCSDK.JCAccount;
using SelmeVex.Properties;
using SelmeVex.Src.CustomControls;
using Zenvato.Mtc;
using Newtonsoft.Json.Linq;

namespace SelmeVex.Src
{
    /// <summary>
    /// Lazily created single instance; it is the callback target of the JCAccount it creates.
    /// </summary>
    class JCAccountManager : JCAccountCallback
    {
        // 存储用户属性的类型
        private class MemberInfo
        {
            // 会议最大接入容量
            public string MaxCapacity { get { return _maxCapacity; }
                // Only values that Convert.ToInt32 accepts are kept, stored in normalized form:
                // "050" becomes "50", a null string becomes "0", and text such as "abc" throws, is
                // caught, and leaves the previous value in place.
                set
                {
                    if (_maxCapacity != value)
                    {
                        try
                        {
                            int i = Convert.ToInt32(value);
                            _maxCapacity = i.ToString();
                        }
                        catch
                        {
                            
                        }
                    }
                    
                } }
            // 是否支持1080P
            public bool Is1080P { get { return _is1080P; }
                set
                {
                    if (_is1080P != value)
                    {
                        _is1080P = value;
                    }
                } }
            // 是否是付费会员
            public bool IsVipMember;
            /// <summary>
            /// Defaults used until GetMemberInfo finds a paid product, and again after logout
            /// replaces the whole MemberInfo.
            /// </summary>
            private string _maxCapacity = "25";
            // 是否支持1080P
            private bool _is1080P = false;
        }
        private static JCAccountManager _manager;
        private MemberInfo _memberInfo = new MemberInfo();
        /// <summary>
        /// Created once in the constructor with this manager as its callback.
        /// </summary>
        private readonly JCAccount _account;

        public JCAccount Account { get { return _account; } }

        private string _verifiedRealName;
        /// <summary>
        /// Cached "1"/"0" verification flag; null or empty means it has not yet been read from
        /// MtcProfDb.
        /// </summary>
        public string _isVerified;

        /// <summary>
        /// The same key names the server user property and the local MtcProfDb extension parameter
        /// for the nickname.
        /// </summary>
        public static readonly string USER_PROP_NICK_NAME = "Basic.NickName";


        /// <summary>
        /// JSON keys on the path data.productSkuEntity.personLimit in the member-info response.
        /// </summary>
        private readonly string data = "data";
        private readonly string status = "status";
        private readonly string productSkuEntity = "productSkuEntity";
        private readonly string personLimit = "personLimit";
        readonly Properties.Settings _settings = Properties.Settings.Default;
        public Action NicknameChangedAction;
        string _nickname;

        // 账号回调
        public QueryAccount QueryAccountEvent;
        public Register RegisterEvent;
        public RequestAuthCode RequestAuthCodeEvent;
        public ChangePassword ChangePasswordEvent;
        public FetchPassword FetchPasswordEvent;


        private JCAccountManager()
        {
            // Registering this as the callback is what routes the SDK results to the On* methods
            // below.
            _account = JCAccount.create(this);
            JCManager.Shared().OnLogoutEvent += OnLogoutEvent;
        }

        void OnLogoutEvent(JCClient.JCClientReason reason)
        {
            // A new MemberInfo restores capacity "25", no 1080P and no VIP. The cleared caches
            // make the next getter reload from MtcProfDb for whichever account is active then.
            _memberInfo = new MemberInfo();
            // 昵称和实名状态按账号读取（MtcProfDb），登出后不再沿用上个账号的
            _nickname = null;
            _verifiedRealName = null;
            _isVerified = null;
        }

        /// <summary>
        /// Creates the instance on first access and returns that same object on every later access.
        /// </summary>
        public static JCAccountManager Shared
        {
            get
            {
                if (_manager != null)
                {
                    return _manager;
                }

                _manager = new JCAccountManager();
                return _manager;
            }
        }

        public string MaxCapacity
        {
            get
            {
                return _memberInfo.MaxCapacity;
            }
            private set
            {
                _memberInfo.MaxCapacity = value;
            }
        }

        public bool Is1080P
        {
            get
            {
                return _memberInfo.Is1080P;
            }
            private set
            {
                _memberInfo.Is1080P = value;
            }
        }

        public bool IsVipMember
        {
            get
            {
                return _memberInfo.IsVipMember;
            }
            private set
            {
                _memberInfo.IsVipMember = value;
            }
        }

        private string url
        {
            get { return "https://service.example:18000"; }
        }

        /// <summary>
        /// Posts the uid and reads the reply as JSON. The member fields change only when
        /// data.status is "1" and data.productSkuEntity.personLimit exists; in that case the limit
        /// becomes MaxCapacity and 1080P and VIP are both set true. Any other reply leaves the
        /// current values unchanged.
        /// </summary>
        private void GetMemberInfo(string userId)
        {
            string HTTP_SCHEMA = "https://";
            string HTTP_SCHEMA1 = "http://";
            // The request is made only when the base address carries an http or https scheme.
            if (!url.Contains(HTTP_SCHEMA) && !url.Contains(HTTP_SCHEMA1))
            {
                return;
            }
            string uri = url + "/usermenber/info";
            Dictionary<string, string> dics = new Dictionary<string, string>();
            dics.Add("uid", userId);

            HttpWebResponse response = JCHttpRequest.POST(uri, dics, null);
            if (response == null)
            {
                return;
            }
            if (response.StatusCode == HttpStatusCode.OK)
            {
                Stream stream = response.GetResponseStream();
                StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8);
                string htmltext = reader.ReadToEnd();
                JObject obj = JObject.Parse(htmltext);
                if (obj[data] != null)
                {
                    JObject objData = (JObject)obj[data];
                    if (objData[status] != null)
                    {
                        if (objData[status].ToString().Equals("1"))
                        {
                            if (objData[productSkuEntity] != null)
                            {
                                JObject objData2 = (JObject)objData[productSkuEntity];
                                if (objData2[personLimit] != null)
                                {
                                    string limit = objData2[personLimit].ToString();
                                    _memberInfo.MaxCapacity = limit;
                                    _memberInfo.Is1080P = true;

                                    _memberInfo.IsVipMember = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An empty cache is filled from the stored parameter. The setter writes the value, or ""
        /// for null, and then saves the provision so the name outlasts a restart.
        /// </summary>
        public string AuthRealName
        {
            get
            {
                if (string.IsNullOrEmpty(_verifiedRealName))
                {
                    _verifiedRealName = MtcProfDb.Mtc_ProfDbGetExtParm("LegalizePersonInfoName");
                }
                return _verifiedRealName;
            }
            private set
            {
                _verifiedRealName = value;
                if (string.IsNullOrEmpty(value))
                {
                    MtcProfDb.Mtc_ProfDbSetExtParm("LegalizePersonInfoName", "");
                }
                else
                {
                    MtcProfDb.Mtc_ProfDbSetExtParm("LegalizePersonInfoName", value);
                }

                MtcProf.Mtc_ProfSaveProvision();
            }
        }

        public int PersonAuthStatus { get; private set; }

        public bool IsVerified
        {
            get
            {
                if (string.IsNullOrEmpty(_isVerified))
                {
                    _isVerified = MtcProfDb.Mtc_ProfDbGetExtParm("LegalizePersonInfoVerifiedStatus");
                }
                // Only the exact string "1" counts as verified; a missing or "0" value reads as
                // false.
                return _isVerified == "1";
            }
            set
            {
                // Each assignment updates the cache and persists at once, so repeated sets in
                // CheckAuth each trigger a save.
                _isVerified = value ? "1" : "0";

                MtcProfDb.Mtc_ProfDbSetExtParm("LegalizePersonInfoVerifiedStatus", _isVerified);
                MtcProf.Mtc_ProfSaveProvision();
            }
        }

        /// <summary>
        /// Contacts the server only when a phone is given and the user is not already verified. A
        /// successful check persists the name and status through the property setters.
        /// </summary>
        public void CheckAuth(string phone)
        {
            if (string.IsNullOrEmpty(phone))
            {
                return;
            }
            if (IsVerified)
            {
                return;
            }
            string uri = AppDefine.HostHttpUrl + "/legalize/status";
            Dictionary<string, string> dics = new Dictionary<string, string>();
            dics.Add("mobile", phone);

            HttpWebResponse response = JCHttpRequest.POST(uri, dics, null);
            if (response == null)
            {
                return;
            }

            if (response.StatusCode == HttpStatusCode.OK)
            {
                Stream stream = response.GetResponseStream();
                StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8);
                string htmltext = reader.ReadToEnd();
                JObject obj = JObject.Parse(htmltext);
                if (obj["data"] != null)
                {
                    JObject data = obj.Value<JObject>("data");
                    JObject info = data.Value<JObject>("legalizePersonInfo");
                    AuthRealName = info.Value<string>("name");
                    PersonAuthStatus = info.Value<int>("status");
                    // Personal status 1 marks the user verified. Any other status sets false here,
                    // but the company loop below can still set it true.
                    IsVerified = PersonAuthStatus == 1;
                    if (data["legalizeCompanyInfo"] != null)
                    {
                        foreach (JObject compayInfo in data.Value<JArray>("legalizeCompanyInfo"))
                        {
                            // A company entry counts only if it was submitted from this same phone
                            // and its status is 1. Its applicant name is used only when the
                            // personal record supplied no name.
                            if (compayInfo.Value<string>("submitterMobile") == phone && compayInfo.Value<int>("status") == 1)
                            {
                                IsVerified = true;
                                if (string.IsNullOrEmpty(AuthRealName))
                                {
                                    AuthRealName = compayInfo.Value<string>("applicantName");
                                }
                            }
                        }
                    }
                }
            }
        }

        public string AnonymousName
        {
            get
            {
                // A saved anonymous nickname is reused. Otherwise one is built once from the
                // Windows login and saved, so every later call returns the same text.
                string name = Properties.Settings.Default.AnonymousJoinNickname;
                if (string.IsNullOrEmpty(name))
                {
                    string s = WindowsIdentity.GetCurrent().Name;
                    if (!string.IsNullOrEmpty(s) && s.Contains(@"\"))
                    {
                        // The domain part is dropped: "DOMAIN\name" becomes "name", and the result
                        // is "name PC".
                        int index = s.LastIndexOf('\\');
                        s = s.Substring(index + 1);
                    }
                    name = s + " PC";
                    Properties.Settings.Default.AnonymousJoinNickname = name;
                    Properties.Settings.Default.Save();
                }
                return name;
            }
        }

        public string Nickname
        {
            get
            {
                if (string.IsNullOrEmpty(_nickname))
                {
                    // Stored nickname, loaded into the cache on first read.
                    _nickname = MtcProfDb.Mtc_ProfDbGetExtParm(USER_PROP_NICK_NAME);
                }
                if (string.IsNullOrEmpty(_nickname))
                {
                    // With no nickname, the account name is returned but not cached, so a nickname
                    // set later is picked up on the next read.
                    return JCManager.Shared().CurrentUserAccount;
                }
                return _nickname;
            }
            set
            {
                // An unchanged value does nothing. A new value is persisted and saved, then
                // NicknameChangedAction is raised.
                if (_nickname != value)
                {
                    _nickname = value;
                    MtcProfDb.Mtc_ProfDbSetExtParm(USER_PROP_NICK_NAME, value);
                    MtcProf.Mtc_ProfSaveProvision();
                    if (NicknameChangedAction != null)
                    {
                        NicknameChangedAction();
                    }
                }
            }
        }

        public void RefreshUserProperties()
        {
            // The nickname request runs through the SDK; its answer arrives in
            // OnGetUserPropertiesResult. Member info is fetched directly afterwards.
            List<string> propertyList = new List<string>() { USER_PROP_NICK_NAME };
            this.Account.GetUserProperties(propertyList);
            GetMemberInfo(MtcUe.Mtc_UeGetUid());
        }

        public void UpdateNicknameToServer(string name)
        {
            // Compares with the cached field, not the getter, so a name equal to the account-name
            // fallback is still sent when no nickname is stored.
            if (_nickname == name)
            {
                return;
            }
            // Applies the name locally before the server request; the server's own reply comes
            // back through OnSetUserPropertiesResult.
            Nickname = name;
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add(USER_PROP_NICK_NAME, name);
            Account.SetUserProperties(dic);
        }

        public delegate void QueryAccount(int operationId, bool success, bool isAccountExist, JCAccountReason reason);
        public delegate void Register(int operationId, bool isSucceed, JCAccountReason reason);
        public delegate void RequestAuthCode(int operationId, bool isSucceed, JCAccountReason reason);
        public delegate void ChangePassword(int operationId, bool isSucceed, JCAccountReason reason);
        public delegate void FetchPassword(int operationId, bool isSucceed, string password, JCAccountReason reason);

        /// <summary>
        /// Allows at most five requests per account inside the last hour. A request is recorded
        /// only when the SDK returns an id other than -1. When over the limit, the wait dialog is
        /// shown and -1 is returned without calling the SDK.
        /// </summary>
        public int SendAuthCode(JCRequestAuthCodeType requestAuthCodeType, string accountType, string account, string template, string emailTitle, Window window)
        {
            if (GetRequestAuthCodeListCount(account) < 5)
            {
                int operationId = JCAccountManager.Shared.Account.RequestAuthCode(requestAuthCodeType, accountType, account, template, emailTitle);
                if (operationId != -1)
                {
                    AddDateTimeToRequestAuthCodeList(account);
                }
                return operationId;
            }
            else
            {
                ShowRemainingTimeWindow(account, window);
                return -1;
            }
        }

        int GetRequestAuthCodeListCount(string account)
        {
            List<string> requestAuthCodeList = GetRequestAuthCodeList(account);
            if (requestAuthCodeList != null)
            {
                return requestAuthCodeList.Count;
            }
            return 0;
        }

        /// <summary>
        /// Returns null when the settings JSON is unreadable or has no entry for this account.
        /// Otherwise it returns the timestamps still inside the window; the pruned list is not
        /// written back here.
        /// </summary>
        List<string> GetRequestAuthCodeList(string account)
        {
            JObject obj = RequestAuthCodeJsonStringToJObject();
            if (obj == null)
            {
                return null;
            }
            if (obj[account] == null)
            {
                return null;
            }
            List<string> list = obj[account].ToObject<List<string>>();

            TimeSpan now = new TimeSpan(DateTime.Now.Ticks);
            // Iterates a separate copy so that list can have items removed during the loop.
            foreach (string time in obj[account].ToObject<List<string>>())
            {
                TimeSpan listTime = new TimeSpan(Convert.ToDateTime(time).Ticks);
                TimeSpan range = now.Subtract(listTime).Duration();

                // Duration is absolute, so an entry one hour or more away from now in either
                // direction is dropped: 59 minutes old is kept, 61 minutes old is removed.
                if (range.Hours >= 1 ||range.Days>=1)
                {
                    list.Remove(time);
                }
            }

            return list;
        }

        /// <summary>
        /// The stored string maps each account to an array of timestamp strings. Empty or malformed
        /// text makes Parse throw, which is turned into null.
        /// </summary>
        JObject RequestAuthCodeJsonStringToJObject()
        {
            try
            {
                return JObject.Parse(_settings.RequestAuthCodeJsonString);
            }
            catch
            {
                return null;
            }
        }

        void AddDateTimeToRequestAuthCodeList(string account)
        {
            DateTime date = DateTime.Now;
            // Starting from the pruned list means expired timestamps are removed from settings
            // when the new one is saved.
            List<string> list = GetRequestAuthCodeList(account);
            if (list == null)
            {
                list = new List<string>();
            }
            // Stored with the current culture's DateTime.ToString and read back with
            // Convert.ToDateTime.
            list.Add(date.ToString());
            JObject obj = RequestAuthCodeJsonStringToJObject();
            if (obj == null)
            {
                obj = new JObject();
                obj.Add(account, new JArray(list));
            }
            else
            {
                obj[account] = new JArray(list);
            }
            _settings.RequestAuthCodeJsonString = obj.ToString();
            _settings.Save();
        }

        void ShowRemainingTimeWindow(string account, Window window)
        {
            // Called only after the count reached five, so index 0 exists. It is the earliest kept
            // entry, because entries are appended in time order.
            List<string> requestAuthCodeList = GetRequestAuthCodeList(account);
            TimeSpan now = new TimeSpan(DateTime.Now.Ticks);
            // The wait is measured to 63 minutes after the earliest request. For example, if that
            // request was 20 minutes ago, the target is 43 minutes ahead and the dialog shows 43.
            TimeSpan listTime = new TimeSpan(Convert.ToDateTime(requestAuthCodeList[0]).AddMinutes(63).Ticks);
            TimeSpan range = now.Subtract(listTime).Duration();

            string message = "";
            // The resource text's first letter selects the word order: the English format puts the
            // minute count before "Minutes", the Chinese format puts it before TryAgainIn.
            if (Strings.TooManyAttempts.StartsWith("T"))
            {
                message = string.Format("{0}\n{1} {2} Minutes", Strings.TooManyAttempts, Strings.TryAgainIn, range.Hours * 60 + range.Minutes);
            }
            else
            {
                message = string.Format("{0}\n请 {1} 分钟{2}", Strings.TooManyAttempts, range.Hours * 60 + range.Minutes, Strings.TryAgainIn);
            }
            JMMessageBox.Show(window, message, null, MessageBoxButton.OK, Strings.OK);
        }

        public void OnQueryAccount(int operationId, bool success, JCAccountReason reason)
        {
            if (QueryAccountEvent != null)
            {
                // The existence flag is derived from the reason alone, so it is true only when the
                // reason is Exist, whatever the success value.
                QueryAccountEvent(operationId, success, reason == JCAccountReason.Exist, reason);
            }
        }

        public void OnRegister(int operationId, bool success, JCAccountReason reason)
        {
            if (RegisterEvent != null)
            {
                RegisterEvent(operationId, success, reason);
            }
        }

        public void OnRequestAuthCode(int operationId, bool success, JCAccountReason reason)
        {
            if (RequestAuthCodeEvent != null)
            {
                RequestAuthCodeEvent(operationId, success, reason);
            }
        }

        public void OnChangePassword(int operationId, bool success, JCAccountReason reason)
        {
            if (ChangePasswordEvent != null)
            {
                ChangePasswordEvent(operationId, success, reason);
            }
        }

        public void OnFetchPassword(int operationId, bool success, string password, JCAccountReason reason)
        {
            if (FetchPasswordEvent != null)
            {
                FetchPasswordEvent(operationId, success, password, reason);
            }
        }

        public void OnResetPassword(int operationId, bool success, JCAccountReason reason)
        {
        }

        public void onQueryUserStatusResult(int operationId, bool result, List<JCAccountItem> accountItemList)
        {
        }

        public void OnSetUserPropertiesResult(int operationId, bool success)
        {
        }

        public void OnGetUserPropertiesResult(int operationId, bool success, Dictionary<string, string> properties)
        {
            // Routing through the Nickname setter persists the server value and raises
            // NicknameChangedAction only when it differs from the cache.
            if (success && properties.ContainsKey(USER_PROP_NICK_NAME))
            {
                Nickname = properties[USER_PROP_NICK_NAME];
            }
        }
    }
}
