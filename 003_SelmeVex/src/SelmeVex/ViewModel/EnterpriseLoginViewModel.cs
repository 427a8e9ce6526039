/*
 * Drives an enterprise login screen. The constructor fills a User from saved settings and decides
 * field focus and auto-login. Init sets the focus, may start the login, and subscribes to the
 * "Logined" message. Login validates the input and then runs the SDK login on a background task.
 * Results reach OnLogined, which writes the user's choices back to settings and switches the main
 * view; failures show a message box. ToLogining and ToUnLogin toggle IsFree, which gates both
 * commands, and swap the button content between a progress bar and the sign-in text.
 */
using System;
using System.Windows;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Command;
using JCSDK;
using SelmeVex.AboutMessenger;
using SelmeVex.Model;
using SelmeVex.Utils;
using SelmeVex.Properties;

namespace SelmeVex.ViewModel
{
    public class EnterpriseLoginViewModel : ViewModelBase
    {
        #region 私有变量
        /// <summary>
        /// Shared settings instance: the constructor reads the saved login state from it and
        /// OnLogined writes it back and saves.
        /// </summary>
        private readonly Settings _settings = Settings.Default;
        private readonly IMessenger _messenger = Messenger.Default;
        private readonly JCManager _manager = JCManager.Shared();
        #endregion

        #region 属性
        /// <summary>
        /// 用户
        /// </summary>
        private User _user;
        public User User
        {
            get { return _user; }
            set { Set(() => User, ref _user, value); }
        }

        /// <summary>
        /// 登录按钮内容
        /// </summary>
        private object _loginButtonContent;
        public object LoginButtonContent
        {
            get { return _loginButtonContent; }
            set { Set(() => LoginButtonContent, ref _loginButtonContent, value); }
        }

        /// <summary>
        /// 是否空闲
        /// </summary>
        private bool _isFree = true;
        public bool IsFree
        {
            get { return _isFree; }
            set { Set(() => IsFree, ref _isFree, value); }
        }

        /// <summary>
        /// 账号获得焦点
        /// </summary>
        private bool _idFocused;
        public bool IdFocused
        {
            get { return _idFocused; }
            set { Set(() => IdFocused, ref _idFocused, value); }
        }

        /// <summary>
        /// 密码获得焦点
        /// </summary>
        private bool _passwordFocused;
        public bool PasswordFocused
        {
            get { return _passwordFocused; }
            set { Set(() => PasswordFocused, ref _passwordFocused, value); }
        }

        /// <summary>
        /// 登录Command
        /// </summary>
        public RelayCommand LoginCommand { get; set; }

        /// <summary>
        /// 返回Command
        /// </summary>
        public RelayCommand GoBackCommand { get; set; }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public EnterpriseLoginViewModel()
        {
            // Starts idle so both commands can run and the button shows the sign-in text.
            ToUnLogin();

            User = new User
            {
                Address = _settings.EnterpriseLoginServer,
                RememberPassword = _settings.SavePassword,
                AutoLogin = _settings.AutoLogin
            };

            // With a saved user name the id field is prefilled, so focus goes straight to the
            // password field.
            if (!string.IsNullOrEmpty(_settings.Username))
            {
                User.Id = _settings.Username;
                PasswordFocused = true;
            }

            if (_settings.AutoLogin)
            {
                // Auto-login clears both focus flags, overriding the password focus that may have
                // been set just above.
                IdFocused = PasswordFocused = false;
            }

            if (_settings.SavePassword)
            {
                // The password is stored in protected form and is only unprotected when
                // SavePassword is on; OnLogined writes it back with ProtectPassword.
                User.Password = JCManager.UnprotectPassword(_settings.Password);
            }

            // Both commands depend on IsFree, so they are disabled while a login is in progress.
            GoBackCommand = new RelayCommand(GoBack, () => { return IsFree; });
            LoginCommand = new RelayCommand(Login, CanLogin);

            InitCommand = new RelayCommand(Init);

            // This only shows the busy state; the automatic login call itself happens in Init.
            // FromLogout suppresses auto-login after the user has just logged out.
            if (_settings.AutoLogin && !_manager.FromLogout)
            {
                ToLogining();
            }
        }

        public RelayCommand InitCommand { get; private set; }
        #endregion

        /// <summary>
        /// Removes every messenger registration of this instance, including the "Logined" one made
        /// in Init, so results no longer reach this page.
        /// </summary>
        public void Unloaded(object sender, RoutedEventArgs e)
        {
            _messenger.Unregister(this);
            IdFocused = PasswordFocused = false;
        }

        /// <summary>
        /// 登录
        /// </summary>
        private void Login()
        {
            // Resets to idle first, so a validation failure below leaves the button usable again.
            ToUnLogin();
            if (!CheckUtil.CheckEnterpriseAccount(User.Id))
            {
                MyMessageBox.ShowError(Resources.AccountFormatError);
                return;
            }

            if (!CheckUtil.CheckPassword(User.Password))
            {
                MyMessageBox.ShowLoginPasswordError();
                return;
            }

            // An empty address passes and skips the server check; only a non-empty address must be
            // well formed.
            if (!string.IsNullOrEmpty(User.Address) && !CheckUtil.CheckServerAddress(User.Address))
            {
                MyMessageBox.ShowServerAddressError();
                return;
            }
            ToLogining();
            // The SDK call runs off the UI thread; its outcome comes back either inline on the old
            // path or through the "Logined" message.
            Task.Factory.StartNew(() =>
             {
                // One fixed server address uses the older login call. It returns an error string
                // instead of sending a LoginResponse, and an empty string means no error, in which
                // case nothing further is done here.
                if(User.Address == "http://203.0.113.10:8082"){
                    string error = _manager.OldLogin(User.Id,User.Password);
                    if(error != ""){
                        ToUnLogin();
                        // Message boxes are shown on the UI thread through the dispatcher. Two
                        // known error strings get dedicated boxes, and any other text is shown
                        // as-is.
                        Application.Current.Dispatcher.Invoke(new Action(() => 
                        {
                          if(error == "网络错误"){
                            MyMessageBox.ShowLoginNetworkFail();
                            return;
                          }
                          if(error == "调用失败"){
                            MyMessageBox.ShowCallFail();
                            return;
                          }
                          MyMessageBox.ShowFail(error);
                        }));
                    }
                }else{
                    _manager.EnterpriseLogin(User);
                }
            });
        }

        /// <summary>
        /// 是否可以登录
        /// </summary>
        /// <returns></returns>
        private bool CanLogin()
        {
            // Example: Id "a" with Password "" gives false, so login stays disabled until both
            // fields are filled and no login is running.
            return !string.IsNullOrEmpty(User.Id) && !string.IsNullOrEmpty(User.Password) && IsFree;
        }

        /// <summary>
        /// 返回按钮
        /// </summary>
        private void GoBack()
        {
            // Asks the main view, through the "MainChangeView" token, to switch to the view named
            // "InitViewModel".
            _messenger.Send("InitViewModel", "MainChangeView");
        }

        /// <summary>
        /// Runs through InitCommand from the view. It focuses the first empty field, performs
        /// auto-login when allowed, then subscribes to login results.
        /// </summary>
        private void Init()
        {
            if (string.IsNullOrEmpty(User.Id))
            {
                IdFocused = true;
            }
            else
            {
                PasswordFocused = true;
            }

            if (_settings.AutoLogin && !_manager.FromLogout)
            {
                Login();
            }

            _messenger.Register<LoginResponse>(this, "Logined", OnLogined);
        }

        private void OnLogined(LoginResponse response)
        {
            // Every outcome returns the page to idle. On success the current choices are persisted
            // before the view switches.
            ToUnLogin();
            if (response.ErrorType == LoginErrorType.None)
            {
                _settings.Username = User.Id;
                _settings.EnterpriseLoginServer = User.Address;
                _settings.SavePassword = User.RememberPassword;
                _settings.AutoLogin = User.AutoLogin;

                if (User.RememberPassword)
                {
                    // Only the protected form of the password is written to settings.
                    _settings.Password = JCManager.ProtectPassword(User.Password);
                }

                _settings.Save();

                _messenger.Send("StartAndJoinViewModel", "MainChangeView");
                return;
            }

            // Error types not listed here show no message; the page is already idle.
            switch (response.ErrorType)
            {
                case LoginErrorType.NoUser:
                    MyMessageBox.ShowFail(Resources.NoUserError);
                    break;
                case LoginErrorType.AccountOrPasswordError:
                    MyMessageBox.ShowLoginAuthFail();
                    break;
                case LoginErrorType.Network:
                    MyMessageBox.ShowLoginNetworkFail();
                    break;
                case LoginErrorType.Other:
                    MyMessageBox.ShowOtherFail(response.ErrorCode);
                    break;
            }
        }

        private void ToLogining()
        {
            // IsFree false disables both login and go-back, and the button shows a progress
            // indicator instead of text.
            IsFree = false;
            LoginButtonContent = new CircularProgressBar();
        }

        private void ToUnLogin()
        {
            IsFree = true;
            LoginButtonContent = Resources.SignIn;
        }
    }
}
