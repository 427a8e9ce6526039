/*
 * Drives the email password-reset screen as a chain of asynchronous steps whose results arrive as
 * MVVM Light messages. Asking for a code first queries the account, and only an OK answer to that
 * query requests the code, which then starts a 60-second countdown. Done submits the code, logs in
 * with the password the service returns, and on a successful login opens a change-password dialog.
 * The handlers listen only between InitCommand and Unloaded, so Init must run before any request
 * is made. IsFree is shared by every command guard except Init; it is cleared while a request is
 * in flight and restored when its answer or failure arrives.
 */
using System;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System.Windows;
using JCSDK;
using SelmeVex.AboutMessenger;
using SelmeVex.Properties;
using SelmeVex.Utils;
using SelmeVex.Service;
using System.Windows.Threading;

namespace SelmeVex.ViewModel
{
    class PasswordResetViewModel : ViewModelBase
    {
        public string Email
        {
            get { return _email; }
            set { Set("Email", ref _email, value); }
        }

        public string VerificationCode
        {
            get { return _verificationCode; }
            set { Set("VerificationCode", ref _verificationCode, value); }
        }
        public int Time
        {
            get { return _time; }
            set { Set("Time", ref _time, value); }
        }

        public string VerificationButtonStyle
        {
            get { return _verificationButtonStyle; }
            set { Set("VerificationButtonStyle", ref _verificationButtonStyle, value); }
        }

        public bool IsFree
        {
            get { return _isFree; }
            set { Set("IsFree", ref _isFree, value); }
        }

        public object ResetButtonContent
        {
            get { return _resetButtonContent; }
            set { Set("ResetButtonContent", ref _resetButtonContent, value); }
        }

        public RelayCommand GoBackCommand
        {
            get;
            private set;
        }

        public RelayCommand GetVerificationCodeCommand
        {
            get;
            private set;
        }

        public RelayCommand DoneCommand
        {
            get;
            private set;
        }

        public RelayCommand InitCommand
        {
            get;
            private set;
        }

        private string _email;
        private string _verificationCode;
        /// <summary>
        /// Static, so the countdown value outlives a single instance; the constructor reads it and
        /// shows the counting style when a new instance opens while an earlier countdown is still
        /// above zero.
        /// </summary>
        private static int _time;
        private string _verificationButtonStyle;
        private bool _isFree;
        private object _resetButtonContent;
        private readonly JCManager _manager = JCManager.Shared();
        private readonly IMessenger _messenger = Messenger.Default;
        /// <summary>
        /// A new timer is created on each successful code request, and its own tick handler stops
        /// it once Time reaches zero.
        /// </summary>
        private DispatcherTimer _timer;

        private readonly IAccountService _accountService;

        public PasswordResetViewModel(IAccountService accountService)
        {
            _accountService = accountService;

            VerificationButtonStyle = _time == 0 ? "VerificationButtonStyle" : "SendedVerificationButtonStyle";

            // Starts with the commands enabled and the reset button showing its normal text.
            ToNotResetting();

            GoBackCommand = new RelayCommand(GoBack, () => IsFree);
            GetVerificationCodeCommand = new RelayCommand(GetVerificationCode, CanGetVerificationCode);
            DoneCommand = new RelayCommand(Done, CanDone);
            InitCommand = new RelayCommand(Init);
        }

        /// <summary>
        /// Drops every message registration made in Init for this instance, so a hidden screen no
        /// longer reacts to account, code, reset or login results.
        /// </summary>
        public void Unloaded(object sender, RoutedEventArgs e)
        {
            _messenger.Unregister(this);
        }

        private void GoBack()
        {
            _messenger.Send(nameof(SignInWithEmailViewModel), "MainChangeView");
        }

        /// <summary>
        /// Validates the address locally, then asks the service to look the account up; a false
        /// return means the query was refused and nothing changes. The answer comes back through
        /// OnQueyAccount, and until then the button shows its loading style and IsFree is false.
        /// </summary>
        private void GetVerificationCode()
        {
            if (!CheckUtil.CheckEmail(Email))
            {
                MyMessageBox.ShowEmailFormatError();
                return;
            }

            if (!_accountService.QueryEmailAccount(Email))
            {
                MyMessageBox.ShowSendVerificationCodeFail();
                return;
            }

            ToSendingVerificationCode();
        }

        private bool CanGetVerificationCode()
        {
            return !string.IsNullOrEmpty(Email) && IsFree;
        }

        /// <summary>
        /// Both inputs are checked locally before the service call. A successful call only switches
        /// to the busy state, and the outcome is handled later in OnFetchPassword.
        /// </summary>
        private void Done()
        {
            if (!CheckUtil.CheckEmail(Email))
            {
                MyMessageBox.ShowEmailFormatError();
                return;
            }

            if (!CheckUtil.CheckVerificationCode(VerificationCode))
            {
                MyMessageBox.ShowVerificationCodeError();
                return;
            }

            if (!_accountService.EmailUserFetchPassword(Email, VerificationCode))
            {
                MyMessageBox.ShowCallFail();
                return;
            }

            ToResetting();
        }

        private bool CanDone()
        {
            return !string.IsNullOrEmpty(Email) && !string.IsNullOrEmpty(VerificationCode) && IsFree;
        }

        private void Init()
        {
            ToNotResetting();

            // Each registration is tied to this instance and removed again in Unloaded. The tokens
            // must match the ones the sender uses, or the handler never runs.
            _messenger.Register<RequestVerificationCodeResponse>(this, "RequestAuthCode", OnRequestAuthCode);
            _messenger.Register<FetchPasswordResponse>(this, "OnFetchPassword", OnFetchPassword);
            _messenger.Register<LoginResponse>(this, "Logined", OnLogined);
            _messenger.Register<JCAccount.JCAccountReason>(this, "OnQueryAccount", OnQueyAccount);
        }

        /// <summary>
        /// Handles the account lookup started in GetVerificationCode. A missing account or an email
        /// check failure returns the button to normal with a message. OK moves on to requesting the
        /// code and keeps the loading state until OnRequestAuthCode answers.
        /// </summary>
        private void OnQueyAccount(JCAccount.JCAccountReason reason)
        {
            switch (reason)
            {
                case JCAccount.JCAccountReason.CHECK_EMAIL:
                    ToNotSendingVerificationCode();
                    MyMessageBox.ShowOtherFail(-2);
                    break;

                case JCAccount.JCAccountReason.DEFAULT:
                    ToNotSendingVerificationCode();

                    MyMessageBox.ShowFail(Resources.FetchPasswordUserNotFound);
                    break;

                case JCAccount.JCAccountReason.OK:
                    // A false return undoes the loading state here and shows a call-failure
                    // message.
                    if (!_accountService.FetchPasswordRequestEmailAuthCode(Email, Resources.GetVerifyCodeResetPasswordFormat))
                    {
                        ToNotSendingVerificationCode();
                        MyMessageBox.ShowCallFail();
                    }
                    break;
            }
        }

        private void OnRequestAuthCode(RequestVerificationCodeResponse response)
        {
            if (response.ErrorType == RequestVerificationCodeErrorType.None)
            {
                // Countdown example: starting at 60 with a one-second interval, the sixtieth tick
                // brings Time to 0, stops the timer and restores the normal button style, so the
                // counting style lasts about a minute.
                Time = 60;
                VerificationButtonStyle = "SendedVerificationButtonStyle";

                _timer = new DispatcherTimer { Interval = new TimeSpan(0, 0, 1) };
                _timer.Tick += (s, e) =>
                {
                    Time--;
                    if (Time == 0)
                    {
                        _timer.Stop();
                        VerificationButtonStyle = "VerificationButtonStyle";
                    }
                };
                _timer.Start();

                // IsFree goes back to true while the countdown style stays in place, which
                // re-enables Done and Back.
                IsFree = true;
            }
            else
            {
                // Any error returns the button to its normal style, but only TooManyTimes and
                // Other show a message.
                if (response.ErrorType == RequestVerificationCodeErrorType.TooManyTimes)
                {
                    MyMessageBox.ShowSendVerificationCodeTooManyTimes();
                }
                else if (response.ErrorType == RequestVerificationCodeErrorType.Other)
                {
                    MyMessageBox.ShowOtherFail(response.ErrorCode);
                }

                ToNotSendingVerificationCode();
            }
        }

        private void OnFetchPassword(FetchPasswordResponse response)
        {
            if (response.ErrorType == FetchPasswordErrorType.None)
            {
                // Logging in with the password carried by the response is what leads to OnLogined
                // and the change-password dialog. The busy state is kept on success and cleared
                // only if the login call is refused.
                if (!_manager.EmailLogin(Email, response.Password))
                {
                    ToNotResetting();
                    MyMessageBox.ShowCallFail();
                }
            }
            else
            {
                ToNotResetting();
                if (response.ErrorType == FetchPasswordErrorType.VerificationCodeError)
                {
                    MyMessageBox.ShowVerificationCodeFail();
                }
                else if (response.ErrorType == FetchPasswordErrorType.Other)
                {
                    MyMessageBox.ShowOtherFail(response.ErrorCode);
                }
            }
        }

        private void OnLogined(LoginResponse response)
        {
            if (response.ErrorType == LoginErrorType.None)
            {
                // Set before the dialog is shown. ShowDialog blocks until that window closes, and
                // only then does the main view switch.
                _accountService.OldPasswordEnabled = false;

                new ChangePasswordWindow().ShowDialog();

                _messenger.Send("StartAndJoinViewModel", "MainChangeView");
            }
            else
            {
                MyMessageBox.ShowFail(Resources.ResetFail);
                ToNotResetting();
            }
        }

        /// <summary>
        /// Busy state while the reset request and the login run: commands are disabled and a
        /// progress indicator replaces the Done text.
        /// </summary>
        private void ToResetting()
        {
            IsFree = false;
            ResetButtonContent = new CircularProgressBar();
        }

        private void ToNotResetting()
        {
            IsFree = true;
            ResetButtonContent = Resources.Done;
        }

        /// <summary>
        /// Loading state for the code request. It ends through ToNotSendingVerificationCode on
        /// failure, or in OnRequestAuthCode on success.
        /// </summary>
        private void ToSendingVerificationCode()
        {
            IsFree = false;
            VerificationButtonStyle = "VerificationButtonLoadingStyle";
        }

        private void ToNotSendingVerificationCode()
        {
            IsFree = true;
            VerificationButtonStyle = "VerificationButtonStyle";
        }
    }
}
