/*
 * The app's facade over the meeting SDK. It owns the SDK client and media device, runs the logins
 * (phone, business, guest; email/enterprise for the messenger views) and reports their answers,
 * keeps the preferred camera/microphone/speaker, and forwards render events. Logins return at once;
 * the answer comes later through OnLoginEvent/dgOnLogin on the UI thread. A kept login (auto-login)
 * is saved in the settings and replayed by AutoLogin at start-up, until a logout of the account.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using GalaSoft.MvvmLight.Messaging;
using JCSDK;
using Newtonsoft.Json.Linq;
using SelmeVex.AboutMessenger;
using SelmeVex.Model;
using SelmeVex.Properties;
using SelmeVex.Src.Meeting;
using static JCSDK.JCMediaDevice;

namespace SelmeVex
{
    /// <summary>
    /// A single instance, reached through Shared(), is passed to JCClient.create as the client
    /// callback, so the SDK reports login and logout results through onLogin and onLogout below.
    /// </summary>
    public class JCManager : JCClient.JCClientCallback
    {
        public delegate void DgMediaEventHandler(int eventId, string json);
        public delegate void DgVideoError(string error);
        public delegate void LoginEvent(bool result, JCClient.JCClientReason reason);
        public delegate void DgOnLogin(bool result, JCClient.JCClientReason reason);
        public delegate void DgOnLogout(JCClient.JCClientReason reason);

        // 麦克风列表中的两个虚拟设备：跟随系统 / 系统内录
        public static readonly string InputDefault = "default";
        /// <summary>
        /// HasInputDevice ignores both virtual ids, while the DefaultInputId fallback skips only
        /// loopback and so may pick "default".
        /// </summary>
        public static readonly string InputLoopback = "loopback";

        // 设备选择存放在会议设置的JSON中
        private const string CameraIdKey = "cameraId";
        private const string InputIdKey = "inputId";
        private const string OutputIdKey = "outputId";

        /// <summary>
        /// Created by the first Shared() call and kept for the process; Destroy releases the SDK
        /// objects but not this instance.
        /// </summary>
        private static JCManager _manager;

        private readonly Settings _settings = Settings.Default;
        /// <summary>
        /// Set by Initialize; StartLogin and OldLogin dereference it, so Initialize must run before
        /// any login.
        /// </summary>
        private Dispatcher _dispatcher;
        private string _dataDir;
        private bool _renderByZmf = true;

        // 正在进行的登录
        private JMLoginType _loginingType;
        private string _loginingAccount;
        /// <summary>
        /// Held only until OnLogin so SaveLogin can protect it, then cleared whatever the result.
        /// </summary>
        private string _loginingPassword;
        private string _loginingServer;
        private bool _loginingIsAuto;
        /// <summary>
        /// Set by AnonymousLogin and consumed by the first guest-login answer, then cleared.
        /// </summary>
        private Action<bool> _anonymousCallback;
        // 游客登录中切换到账号登录：先登出游客，登出后再登录
        private Action _loginAfterLogout;

        /// <summary>
        /// For every login answer OnLogin raises OnLoginEvent, then dgOnLogin, then the Messenger
        /// "Logined" message; logouts raise OnLogoutEvent then dgOnLogout, except while switching
        /// from guest to account.
        /// </summary>
        public event LoginEvent OnLoginEvent;
        public event DgOnLogin dgOnLogin;
        public event DgOnLogout dgOnLogout;
        public event Action<JCClient.JCClientReason> OnLogoutEvent;
        public event DgMediaEventHandler MediaEventHandler;
        public event DgVideoError VideoError;
        public event Action CameraChanged;
        public event Action RenderModeChanged;

        private JCManager()
        {
        }

        public static JCManager Shared()
        {
            if (_manager == null)
            {
                _manager = new JCManager();
            }
            return _manager;
        }

        public JCClient Client { get; private set; }

        public JCMediaDevice MediaDevice { get; private set; }

        public JMLoginType LoginType { get; private set; }

        /// <summary>
        /// 当前登录的账号（游客为SDK分配的id），未登录为null
        /// </summary>
        public string CurrentUserAccount { get; private set; }

        /// <summary>
        /// 登录成功后是否保存账号并在下次启动时自动登录
        /// </summary>
        public bool KeepLogined { get; set; }

        /// <summary>
        /// 已登出过（之后不再自动登录）
        /// </summary>
        public bool FromLogout { get; private set; }

        public string EnterpriseLoginServer
        {
            get { return _settings.EnterpriseLoginServer; }
        }

        /// <summary>
        /// The camera list as read during Initialize; the Default and Get lookups below query
        /// MediaDevice.cameraDevices afresh instead.
        /// </summary>
        public List<JCMediaDeviceCamera> CameraDevices { get; set; }

        public string RecordDir
        {
            get { return Src.Settings.JMSetting.Shard().RecordDir; }
        }

        /// <summary>
        /// Creates the snapshot folder under the data directory on first read; it needs Initialize
        /// to have set _dataDir.
        /// </summary>
        public string ScreenSnapshotDir
        {
            get
            {
                string dir = Path.Combine(_dataDir, "snapshot");
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                return dir;
            }
        }

        /// <summary>
        /// true: 硬件(Zmf)渲染；false: 软件渲染
        /// </summary>
        public bool RenderByZmf
        {
            get { return _renderByZmf; }
            set
            {
                // RenderModeChanged fires only on an actual change, so assigning the same value
                // again is silent.
                if (_renderByZmf != value)
                {
                    _renderByZmf = value;
                    RenderModeChanged?.Invoke();
                }
            }
        }

        #region 初始化

        /// <summary>
        /// 创建SDK客户端和媒体设备；logDir为用户数据目录（账号、日志）
        /// </summary>
        public bool Initialize(Application app, string logDir)
        {
            // A second call returns true at once and keeps the first dispatcher and data
            // directory.
            if (Client != null)
            {
                return true;
            }
            _dispatcher = app.Dispatcher;
            _dataDir = logDir;
            if (!Directory.Exists(_dataDir))
            {
                Directory.CreateDirectory(_dataDir);
            }
            Client = JCClient.create(_dataDir, this);
            if (Client == null)
            {
                // MediaDevice stays unset here; since Client is still null, a later Initialize
                // call tries again.
                return false;
            }
            MediaDevice = JCMediaDevice.create(Client, OnMediaEvent);
            CameraDevices = MediaDevice.cameraDevices;
            // 会议引擎随SDK对象创建（登录前的InMeeting()也需要它）
            JMMeetingManager.Shared.Init();
            return true;
        }

        public void Destroy()
        {
            // The meeting engine is torn down first, while Client and MediaDevice still exist;
            // with Client null afterwards, Initialize can create them again.
            JMMeetingManager.Shared.Destroy();
            MediaDevice = null;
            Client = null;
        }

        private void OnMediaEvent(int eventId, string json)
        {
            MediaEventHandler?.Invoke(eventId, json);
        }

        #endregion

        #region 登录

        /// <summary>
        /// 手机号登录，返回请求是否发出；结果见OnLoginEvent
        /// </summary>
        public bool PhoneNumberLogin(string account, string password, bool isAutoLogin)
        {
            return StartLogin(JMLoginType.Phone, account, password, null, isAutoLogin);
        }

        /// <summary>
        /// 企业账号登录，返回请求是否发出；结果见OnLoginEvent
        /// </summary>
        public bool BusinessAccountLogin(string account, string password, string server, bool isAutoLogin)
        {
            return StartLogin(JMLoginType.Business, account, password, server, isAutoLogin);
        }

        /// <summary>
        /// 邮箱登录（个人账号），结果由Messenger "Logined" 发出
        /// </summary>
        public bool EmailLogin(string email, string password)
        {
            // Tracked as a Phone login, so the answer also reaches OnLoginEvent and dgOnLogin, and
            // the email is passed to CheckAuth as the phone account.
            return StartLogin(JMLoginType.Phone, email, password, null, false);
        }

        /// <summary>
        /// 企业登录，结果由Messenger "Logined" 发出
        /// </summary>
        public void EnterpriseLogin(User user)
        {
            // A request that could not be sent is reported at once as a failure with reason NONE;
            // otherwise the answer comes later from OnLogin.
            if (!StartLogin(JMLoginType.Business, user.Id, user.Password, user.Address, false))
            {
                Messenger.Default.Send(new LoginResponse(false, JCClient.JCClientReason.NONE), "Logined");
            }
        }

        /// <summary>
        /// 同步登录（在工作线程调用）："" 成功，"网络错误"，"调用失败"，其它为失败原因
        /// </summary>
        public string OldLogin(string id, string password)
        {
            bool answered = false;
            bool result = false;
            JCClient.JCClientReason reason = JCClient.JCClientReason.NONE;
            using (var done = new ManualResetEventSlim(false))
            {
                LoginEvent onLogin = (r, why) =>
                {
                    answered = true;
                    result = r;
                    reason = why;
                    done.Set();
                };
                // A temporary handler records the answer and releases this waiting thread;
                // StartLogin moves the request to the UI thread, where the answer is also raised.
                OnLoginEvent += onLogin;
                bool sent = StartLogin(JMLoginType.Business, id, password, null, false);
                if (sent)
                {
                    // Waits at most 30 seconds; a timeout leaves answered false.
                    done.Wait(TimeSpan.FromSeconds(30));
                }
                // The handler is removed on the UI thread, where OnLoginEvent is raised, even when
                // the request was not sent.
                _dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => OnLoginEvent -= onLogin));
                if (!sent)
                {
                    return "调用失败";
                }
            }
            // Examples: no answer within 30 seconds or a failure with SDK_TIMEOUT gives "网络错误"; a
            // failure with another reason gives that reason's name; success gives an empty string.
            if (!answered || reason == JCClient.JCClientReason.SDK_CONNECT_TIMEOUT || reason == JCClient.JCClientReason.SDK_TIMEOUT)
            {
                return "网络错误";
            }
            return result ? "" : reason.ToString();
        }

        /// <summary>
        /// 外部传入账号登录（PelleLin.JCMeetingManager.Login），userId为空则游客登录；结果见dgOnLogin
        /// </summary>
        public void Login(string userId, string password, string server)
        {
            if (string.IsNullOrEmpty(userId))
            {
                // An empty id means a guest login without a callback; its result still goes out
                // through the login events.
                AnonymousLogin(null);
            }
            else
            {
                StartLogin(JMLoginType.Business, userId, password, server, false);
            }
        }

        /// <summary>
        /// 外部登录时给的显示名，为空则用SDK的显示名
        /// </summary>
        public string PeldaBexName { get; set; }

        public string GetPeldaBexName(string displayName)
        {
            return string.IsNullOrEmpty(PeldaBexName) ? displayName : PeldaBexName;
        }

        /// <summary>
        /// 以游客身份（昵称AnonymousJoinNickname）登录，已是游客则直接回调
        /// </summary>
        public void AnonymousLogin(Action<bool> callback)
        {
            // Already logged in as guest: the callback gets true at once and no login events are
            // raised.
            if (Client.state == JCClient.JCClientState.STATE_LOGINED && LoginType == JMLoginType.Anonymous)
            {
                callback?.Invoke(true);
                return;
            }
            _anonymousCallback = callback;
            if (!StartLogin(JMLoginType.Anonymous, null, null, null, false))
            {
                // Cleared before reporting the failure so a later guest answer cannot call this
                // callback.
                _anonymousCallback = null;
                callback?.Invoke(false);
            }
        }

        /// <summary>
        /// 按保存的设置自动登录，返回请求是否发出；结果见OnLoginEvent
        /// </summary>
        public bool AutoLogin()
        {
            JMLoginType type = (JMLoginType)_settings.LoginType;
            // Auto-login needs the flag plus a saved username and password; anything else returns
            // false without contacting the server.
            if (!_settings.AutoLogin || string.IsNullOrEmpty(_settings.Username) || string.IsNullOrEmpty(_settings.Password))
            {
                return false;
            }
            KeepLogined = true;
            // The stored password is DPAPI-protected Base64; if it cannot be decrypted the login
            // goes ahead with an empty password.
            string password = UnprotectPassword(_settings.Password);
            if (type == JMLoginType.Phone)
            {
                return PhoneNumberLogin(_settings.Username, password, true);
            }
            if (type == JMLoginType.Business)
            {
                return BusinessAccountLogin(_settings.Username, password, _settings.EnterpriseLoginServer, true);
            }
            // Other saved types return false, although KeepLogined has already been set to true.
            return false;
        }

        private bool StartLogin(JMLoginType type, string account, string password, string server, bool isAutoLogin)
        {
            // SDK在调用线程的Dispatcher上回调，所以总在UI线程发起
            if (!_dispatcher.CheckAccess())
            {
                // From another thread the call is repeated synchronously on the UI thread and its
                // result returned.
                return (bool)_dispatcher.Invoke(DispatcherPriority.Normal, new Func<bool>(() => StartLogin(type, account, password, server, isAutoLogin)));
            }
            if (Client == null)
            {
                return false;
            }
            // Guest to account: while logged in as guest, an account request stores itself as a
            // deferred login and logs out; onLogout then runs it, and a failed send there is
            // reported as OnLogin(false, NONE). True is returned before that login is sent, and a
            // second account request during the switch skips this branch.
            if (Client.state == JCClient.JCClientState.STATE_LOGINED && LoginType == JMLoginType.Anonymous
                && type != JMLoginType.Anonymous && _loginAfterLogout == null)
            {
                _loginAfterLogout = () =>
                {
                    if (!StartLogin(type, account, password, server, isAutoLogin))
                    {
                        OnLogin(false, JCClient.JCClientReason.NONE);
                    }
                };
                SetLogining(type, account, password, server, isAutoLogin);
                Client.logout();
                return true;
            }

            SetLogining(type, account, password, server, isAutoLogin);
            // A guest login uses the nickname from settings; account and password are not used.
            bool sent = type == JMLoginType.Anonymous
                ? Client.loginAnonymous(_settings.AnonymousJoinNickname)
                : Client.login(account, password, server);
            if (!sent)
            {
                // Reset so no login appears pending when the request never went out.
                _loginingType = JMLoginType.None;
            }
            return sent;
        }

        private void SetLogining(JMLoginType type, string account, string password, string server, bool isAutoLogin)
        {
            _loginingType = type;
            _loginingAccount = account;
            _loginingPassword = password;
            _loginingServer = server;
            _loginingIsAuto = isAutoLogin;
        }

        /// <summary>
        /// SDK callback; the private OnLogin also serves the deferred login after a guest logout.
        /// </summary>
        public void onLogin(bool result, JCClient.JCClientReason reason)
        {
            OnLogin(result, reason);
        }

        private void OnLogin(bool result, JCClient.JCClientReason reason)
        {
            // Example: a manual Business login that succeeds sets LoginType and
            // CurrentUserAccount, saves the login, refreshes the account properties and calls
            // CheckAuth with null; a Phone login passes its account instead. A failure changes
            // neither property.
            JMLoginType type = _loginingType;
            _loginingType = JMLoginType.None;
            if (result)
            {
                LoginType = type;
                CurrentUserAccount = type == JMLoginType.Anonymous ? Client.userId : _loginingAccount;
                // Auto-logins are not saved again, because the settings already hold them.
                if (type != JMLoginType.Anonymous && !_loginingIsAuto)
                {
                    SaveLogin(type);
                }
                if (type != JMLoginType.Anonymous)
                {
                    // 账号登录后取服务器上的昵称、会员信息和实名状态
                    Src.JCAccountManager.Shared.RefreshUserProperties();
                    Src.JCAccountManager.Shared.CheckAuth(type == JMLoginType.Phone ? CurrentUserAccount : null);
                }
            }
            _loginingPassword = null;

            // The callback is cleared before it runs, so an AnonymousLogin started from inside it
            // can register a new one.
            if (type == JMLoginType.Anonymous && _anonymousCallback != null)
            {
                Action<bool> callback = _anonymousCallback;
                _anonymousCallback = null;
                callback(result);
            }
            OnLoginEvent?.Invoke(result, reason);
            dgOnLogin?.Invoke(result, reason);
            Messenger.Default.Send(new LoginResponse(result, reason), "Logined");
        }

        /// <summary>
        /// 保存自动登录信息（密码按当前用户加密）
        /// </summary>
        private void SaveLogin(JMLoginType type)
        {
            // With KeepLogined false, auto-login is switched off and the stored password emptied,
            // but the username and login type are still saved.
            _settings.AutoLogin = KeepLogined;
            _settings.LoginType = (int)type;
            _settings.Username = _loginingAccount;
            _settings.Password = KeepLogined ? ProtectPassword(_loginingPassword) : "";
            if (type == JMLoginType.Business)
            {
                _settings.EnterpriseLoginServer = _loginingServer;
            }
            _settings.Save();
        }

        public void onLogout(JCClient.JCClientReason reason)
        {
            // A guest logout leaves the saved auto-login untouched.
            if (LoginType != JMLoginType.Anonymous)
            {
                // 账号登出后，下次启动不再自动登录
                _settings.AutoLogin = false;
                _settings.Save();
            }
            LoginType = JMLoginType.None;
            CurrentUserAccount = null;

            // During a guest-to-account switch the deferred login starts at once; the UI is not
            // told and FromLogout is not set.
            if (_loginAfterLogout != null)
            {
                // 游客切换到账号登录，不通知界面
                Action login = _loginAfterLogout;
                _loginAfterLogout = null;
                login();
                return;
            }
            // Set only here and never reset, so it stays true for the rest of the process.
            FromLogout = true;
            OnLogoutEvent?.Invoke(reason);
            dgOnLogout?.Invoke(reason);
        }

        /// <summary>
        /// 修改密码成功后，更新自动登录保存的密码
        /// </summary>
        public void UpdateSavedPassword(string password)
        {
            // Rewritten only when auto-login is on and the saved username is the account now
            // logged in.
            if (_settings.AutoLogin && _settings.Username == CurrentUserAccount)
            {
                _settings.Password = ProtectPassword(password);
                _settings.Save();
            }
        }

        internal static string ProtectPassword(string password)
        {
            if (string.IsNullOrEmpty(password))
            {
                return "";
            }
            // Encrypted with Windows DPAPI for the current user and no extra entropy, so only the
            // same Windows user can decrypt it; Base64 lets it fit a string setting.
            var data = ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        internal static string UnprotectPassword(string stored)
        {
            try
            {
                // Any failure, such as invalid Base64 or data protected by another user, yields an
                // empty string instead of an exception.
                var data = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (Exception)
            {
                return "";
            }
        }

        #endregion

        #region 设备

        public string DefaultCameraId
        {
            get
            {
                // Stored id while that camera still exists, otherwise the first camera, or null
                // when there is none; the fallback is not written back.
                string id = GetDeviceId(CameraIdKey);
                if (GetCamera(id) == null)
                {
                    JCMediaDeviceCamera camera = MediaDevice.cameraDevices.FirstOrDefault();
                    id = camera == null ? null : camera.cameraId;
                }
                return id;
            }
            set
            {
                // Compares with the raw stored id, not the fallback: with nothing stored and the
                // getter returning the first camera, assigning that camera still saves and raises
                // CameraChanged.
                if (GetDeviceId(CameraIdKey) != value)
                {
                    SetDeviceId(CameraIdKey, value);
                    CameraChanged?.Invoke();
                }
            }
        }

        public string DefaultInputId
        {
            get
            {
                string id = GetDeviceId(InputIdKey);
                if (GetInput(id) == null)
                {
                    JCMediaDeviceInput input = MediaDevice.audioInputDevices.FirstOrDefault(i => i.inputId != InputLoopback);
                    id = input == null ? null : input.inputId;
                }
                return id;
            }
            // The input and output setters always save and raise no change event.
            set { SetDeviceId(InputIdKey, value); }
        }

        public string DefaultOutputId
        {
            get
            {
                string id = GetDeviceId(OutputIdKey);
                if (GetOutput(id) == null)
                {
                    JCMediaDeviceOutput output = MediaDevice.audioOutputDevices.FirstOrDefault();
                    id = output == null ? null : output.outputId;
                }
                return id;
            }
            set { SetDeviceId(OutputIdKey, value); }
        }

        public bool HasInputDevice
        {
            // Counts only real microphones, so a list holding just the two virtual entries reports
            // no input device.
            get { return MediaDevice.audioInputDevices.Any(i => i.inputId != InputDefault && i.inputId != InputLoopback); }
        }

        public bool HasOutputDevice
        {
            get { return MediaDevice.audioOutputDevices.Count > 0; }
        }

        /// <summary>
        /// 会议中最多同时发视频的人数，16 为服务器默认值（入会时不用另外设置）
        /// </summary>
        public int FullDuplexCount { get; set; } = 16;

        public JCMediaDeviceCamera DefaultCamera()
        {
            return GetCamera(DefaultCameraId);
        }

        public JCMediaDeviceInput DefaultInput()
        {
            return GetInput(DefaultInputId);
        }

        public JCMediaDeviceOutput DefaultOutput()
        {
            return GetOutput(DefaultOutputId);
        }

        public JCMediaDeviceCamera GetCamera(string id)
        {
            return MediaDevice.cameraDevices.FirstOrDefault(c => c.cameraId == id);
        }

        public JCMediaDeviceInput GetInput(string id)
        {
            return MediaDevice.audioInputDevices.FirstOrDefault(i => i.inputId == id);
        }

        public JCMediaDeviceOutput GetOutput(string id)
        {
            return MediaDevice.audioOutputDevices.FirstOrDefault(o => o.outputId == id);
        }

        private string GetDeviceId(string key)
        {
            JObject json = MeetingSettingJsonStringToJObject();
            if (json == null || json[key] == null)
            {
                // Unreadable settings or a missing key give null, which makes the Default*Id
                // getters fall back.
                return null;
            }
            return json[key].ToString();
        }

        private void SetDeviceId(string key, string id)
        {
            JObject json = MeetingSettingJsonStringToJObject();
            // Other keys in the shared meeting-settings JSON are kept; unreadable stored text is
            // replaced by an object holding only this key.
            if (json == null)
            {
                json = new JObject();
            }
            json[key] = id;
            _settings.MeetingSettingJsonString = json.ToString();
            _settings.Save();
        }

        private JObject MeetingSettingJsonStringToJObject()
        {
            try
            {
                return JObject.Parse(_settings.MeetingSettingJsonString);
            }
            catch
            {
                // Any exception from parsing is reported as null.
                return null;
            }
        }

        #endregion
    }
}
