/*
 * Drives the email sign-in screen: it validates the address and password, starts the login on a
 * background task, and reacts to the result when a "Logined" message arrives. Settings supply the
 * last email, the auto-login flag and a saved password. The password is stored encrypted with
 * Windows data protection for the current user and restored in the constructor. Init prefills the
 * form and may log in automatically; it also registers for the result, and Unloaded removes that
 * registration. IsFree guards every command except Init and is false only between Login and its
 * response.
 */
using GalaSoft.MvvmLight;
using SelmeVex.Properties;
using GalaSoft.MvvmLight.Command;
using JCSDK;
using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using SelmeVex.AboutMessenger;
using SelmeVex.Utils;
using GalaSoft.MvvmLight.Messaging;

namespace SelmeVex.ViewModel
{
    public class SignInWithEmailViewModel : ViewModelBase
    {
        public string Email
        {
            get { return _email; }
            // Trims surrounding whitespace before storing, so the address is validated and saved
            // without it. The value must not be null, because Trim is called on it.
            set { Set("Email", ref _email, value.Trim()); }
        }

        public bool EmailFocused
        {
            get { return _emailFocused; }
            set { Set("EmailFocused", ref _emailFocused, value); }
        }

        public string Password
        {
            get { return _password; }
            set { Set("Password", ref _password, value); }
        }

        public bool PasswordFocused
        {
            get { return _passwordFocused; }
            set { Set("PasswordFocused", ref _passwordFocused, value); }
        }

        public bool IsFree
        {
            get { return _isFree; }
            set { Set("IsFree", ref _isFree, value); }
        }

        public bool AutoLogin
        {
            get { return _autoLogin; }
            set { Set("AutoLogin", ref _autoLogin, value); }
        }

        public object LoginButtonContent
        {
            get { return _loginButtonContent; }
            set { Set("LoginButtonContent", ref _loginButtonContent, value); }
        }

        public RelayCommand InitCommand
        {
            get;
            private set;
        }

        public RelayCommand LoginCommand
        {
            get;
            private set;
        }

        public RelayCommand GoBackCommand
        {
            get;
            private set;
        }

        public RelayCommand ForgetPasswordCommand
        {
            get;
            private set;
        }

        public RelayCommand SignUpCommand
        {
            get;
            private set;
        }

        private string _email;
        private bool _emailFocused;
        private string _password;
        private bool _passwordFocused;
        private bool _isFree;
        private bool _autoLogin;
        private object _loginButtonContent;
        /// <summary>
        /// Persisted user settings: the last email, the auto-login flag and the protected password
        /// string.
        /// </summary>
        private readonly Properties.Settings _settings = Properties.Settings.Default;
        private readonly JCManager _manager = JCManager.Shared();
        private readonly IMessenger _messenger = Messenger.Default;

        public SignInWithEmailViewModel()
        {
            ToUnLogin();

            // The saved password is read only when auto-login was on. Otherwise the box starts
            // empty, even if an older protected value is still stored.
            AutoLogin = _settings.EmailAutoLogin;
            if (AutoLogin)
            {
                Password = UnprotectPassword(_settings.EmailPassword);
            }
            else
            {
                Password = "";
            }

            InitCommand = new RelayCommand(Init);
            LoginCommand = new RelayCommand(Login, CanLogin);
            GoBackCommand = new RelayCommand(GoBack, () => IsFree);
            ForgetPasswordCommand = new RelayCommand(ForgetPassword, () => IsFree);
            SignUpCommand = new RelayCommand(SignUp, () => IsFree);
        }

        public void Unloaded(object sender, RoutedEventArgs e)
        {
            _messenger.Unregister(this);

            // Set ignores an assignment of an equal value, so clearing the focus flags lets Init
            // raise a change when it sets one to true the next time the view loads.
            EmailFocused = PasswordFocused = false;
        }

        private void Init()
        {
            // A remembered email moves focus straight to the password box.
            if (!string.IsNullOrEmpty(_settings.Email))
            {
                Email = _settings.Email;
                PasswordFocused = true;
            }
            else
            {
                EmailFocused = true;
            }

            // Automatic login runs only when the flag is on and the manager's FromLogout is false,
            // and it goes through the same checks as a manual click.
            if (AutoLogin && !_manager.FromLogout)
            {
                Login();
            }

            _messenger.Register<LoginResponse>(this, "Logined", OnLogined);
        }

        private void Login()
        {
            if (!CheckUtil.CheckEmail(Email))
            {
                MyMessageBox.ShowEmailFormatError();
                return;
            }

            if (!CheckUtil.CheckPassword(Password))
            {
                MyMessageBox.ShowLoginPasswordError();
                return;
            }

            // Switching to the busy state before starting the task disables LoginCommand, so a
            // second click cannot start another login while this one runs.
            ToLogining();

            // EmailLogin runs on a thread-pool task so the UI thread is not blocked. Its return
            // value is not used here; the outcome is read from the "Logined" message in OnLogined.
            Task.Factory.StartNew(() => _manager.EmailLogin(Email, Password));
        }

        private bool CanLogin()
        {
            return IsFree && !string.IsNullOrEmpty(Password) && !string.IsNullOrEmpty(Email);
        }

        private void GoBack()
        {
            _messenger.Send("InitViewModel", "MainChangeView");
        }

        private void ForgetPassword()
        {
            _messenger.Send(nameof(PasswordResetViewModel), "MainChangeView");
        }

        private void SignUp()
        {
            _messenger.Send("SignUpViewMode", "MainChangeView");
        }

        private void OnLogined(LoginResponse response)
        {
            // Restored first, so every outcome, success or failure, re-enables the commands and
            // the sign-in text.
            ToUnLogin();

            if (response.ErrorType == LoginErrorType.None)
            {
                _settings.Email = Email;
                _settings.EmailAutoLogin = AutoLogin;

                // The password is saved only with auto-login on. With it off, the previously
                // stored value is left as it is, and the constructor ignores it.
                if (AutoLogin)
                {
                    _settings.EmailPassword = ProtectPassword(Password);
                }

                _settings.Save();

                _messenger.Send("StartAndJoinViewModel", "MainChangeView");
            }
            else if (response.ErrorType == LoginErrorType.NoUser)
            {
                MyMessageBox.ShowFail(Properties.Resources.NoUserError);
            }
            else if (response.ErrorType == LoginErrorType.AccountOrPasswordError)
            {
                MyMessageBox.ShowLoginAuthFail();
            }
            else if (response.ErrorType == LoginErrorType.Network)
            {
                MyMessageBox.ShowLoginNetworkFail();
            }
            else if (response.ErrorType == LoginErrorType.Other)
            {
                MyMessageBox.ShowOtherFail(response.ErrorCode);
            }
        }

        private void ToLogining()
        {
            IsFree = false;
            LoginButtonContent = new CircularProgressBar();
        }

        private void ToUnLogin()
        {
            IsFree = true;
            LoginButtonContent = Resources.SignIn;
        }

        /// <summary>
        /// Null or empty input is returned unchanged. Otherwise the UTF-8 bytes are encrypted with
        /// DPAPI for the current Windows user without extra entropy, then Base64-encoded so they
        /// fit in a string setting.
        /// </summary>
        private static string ProtectPassword(string password)
        {
            if (string.IsNullOrEmpty(password))
            {
                return password;
            }

            var data = ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Reverses ProtectPassword. A value that is not Base64 is returned as stored and used as
        /// the password text; for example, "abc" fails because its length is not a multiple of
        /// four. The same applies to a value that cannot be decrypted for this user.
        /// </summary>
        private static string UnprotectPassword(string stored)
        {
            if (string.IsNullOrEmpty(stored))
            {
                return stored;
            }

            try
            {
                var data = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException)
            {
                return stored;
            }
            catch (CryptographicException)
            {
                return stored;
            }
        }

    }
}
