/*
 * Runs a phone-number sign-up form. Text changes turn the Next button on or off. Next asks the
 * account manager whether the number is already registered; an existing number leads back to
 * login, a new one gets an auth code and a verification-code control that replaces the form. Done
 * on that control registers the account with the password saved at Next. Each SDK request returns
 * an operation id that is stored, and the event handlers, subscribed just before the request,
 * ignore replies carrying other ids. Closing is reported through BackToLoginViewEvent with a
 * reason.
 */
using JCSDK;
using SelmeVex.Src.CustomControls;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace SelmeVex.Src.Login
{
    /// <summary>
    /// SignUpView.xaml 的交互逻辑
    /// </summary>
    public partial class SignUpView: UserControl
    {

        /// <summary>
        /// The zero member is PhoneNumRegister, so an unassigned CurrentUIType equals it and the
        /// phone-number branches run.
        /// </summary>
        public enum UIType : int
        {
            PhoneNumRegister
        }

        /// <summary>
        /// Tells the BackToLoginViewEvent subscriber why the view is closing.
        /// </summary>
        public enum BackReason : int
        {
            BackbtnClick, // 点击 Back 按钮的时候返回
            AccountExist,
            AccountRegisterSuccess // 注册成功
        }

        public delegate void BackToLoginView(BackReason backReason);

        public UIType CurrentUIType { get; private set; }

        public event BackToLoginView BackToLoginViewEvent;

        /// <summary>
        /// An id equal to this means no request is pending; QueryAccount and SendAuthCode results
        /// equal to it count as a request that did not start.
        /// </summary>
        private const int InvalidOperationId = -1;

        /// <summary>
        /// Set only by ShowLoading; while true, btnNext_Click returns at once, so a second query
        /// cannot start while one is pending.
        /// </summary>
        private bool _isRegisterbtnLoading = false;
        private int _queryAccountOperationId = InvalidOperationId;
        private int _registerOperationId = InvalidOperationId;
        /// <summary>
        /// Saved at Next, so registration uses the password as it was then, even though the box is
        /// cleared when the view is hidden.
        /// </summary>
        private string _passWord;
        private EnterVerificationCodeControl _enterVerificationCodeView;

        public SignUpView()
        {
            InitializeComponent();
            IsVisibleChanged += ThisViewVisibleChange;
        }

        /// <summary>
        /// Recomputes Next when the view becomes visible and clears the password box when it is
        /// hidden.
        /// </summary>
        private void ThisViewVisibleChange(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue.Equals(true))
            {
                EnableNextButton();
            }
            else
            {
                tbPassword.Text = "";
            }
        }

        private void QueryAccount(int operationId, bool success, bool isAccountExist, JCAccount.JCAccountReason reason)
        {
            // Replies for other operations return here and leave the handler subscribed.
            if(operationId != _queryAccountOperationId)
            {
                return;
            }
            // Turns off the spinner and re-enables Back and the inputs before any dialog is shown.
            ShowLoading(false);
            if (success)
            {
                ShowAccountExistOrSendVerificationCodeWindow(isAccountExist);
            }
            else
            {
                JMMessageBox.Show(Window.GetWindow(this), Strings.QueryAccountFailed + "\n" + FailReasonToString(reason), null, MessageBoxButton.OK, Strings.OK);
            }
            // Removed only after the matching reply, so each accepted Next click adds exactly one
            // subscription and removes it once.
            JCAccountManager.Shared.QueryAccountEvent -= QueryAccount;
        }

        private string FailReasonToString(JCAccount.JCAccountReason reason)
        {
            switch (reason)
            {
                case JCAccount.JCAccountReason.UPLUS_SDK_ASYNC_STATE_REASON_AUTH_ACCOUNT_EXIST:
                    return Strings.AccountExist;
                case JCAccount.JCAccountReason.UPLUS_SDK_ASYNC_STATE_REASON_AUTH_ACCOUNT_NOT_EXIST:
                    return Strings.AccountNotExist;
                case JCAccount.JCAccountReason.UPLUS_SDK_ASYNC_STATE_REASON_AUTH_CODE_INCORRECT:
                    return Strings.AuthCodeError;
                case JCAccount.JCAccountReason.UPLUS_SDK_ASYNC_STATE_REASON_AUTH_CODE_EXPIRED:
                    return Strings.AuthCodeExpired;
                case JCAccount.JCAccountReason.UPLUS_SDK_ASYNC_STATE_REASON_AUTH_UPDATE_PASSWORD_ERROR:
                    return Strings.PassowrdError;
                case JCAccount.JCAccountReason.UPLUS_SDK_ASYNC_STATE_REASON_AUTH_REACH_RATE_LIMIT:
                    return Strings.TooManyTimes;
                case JCAccount.JCAccountReason.UPLUS_SDK_ASYNC_STATE_REASON_AUTH_OTHER:
                    return Strings.UnkownReason;
                default:
                    // Other reasons give null, and string concatenation treats null as empty, so
                    // the failure message then ends with just the line break.
                    return null;
            }
        }

        private void ShowAccountExistOrSendVerificationCodeWindow(bool isAccountExist)
        {
            String countryCode = tbCode.Text;
            String phoneNumber = tbPhoneNum.Text;


            Window parentWindow = Window.GetWindow(this);

            // An existing number brings a dialog; OK returns to login with AccountExist, and
            // Cancel stays on this form.
            if (isAccountExist)
            {
                String msg = countryCode + " " + phoneNumber + " " + Strings.HaveSignedUp + "\n" + Strings.PleaseLogin;

                if (JMMessageBox.Show(parentWindow, msg, Strings.PhoneNumberHaveSignedUp, MessageBoxButton.OKCancel, Strings.Login) == MessageBoxResult.OK)
                {
                    BackToLoginViewEvent?.Invoke(BackReason.AccountExist);
                }
            }
            else
            {
                String msg = Strings.VerificationCodeWillSentTo + "\n" + countryCode + " " + phoneNumber;

                if (JMMessageBox.Show(parentWindow, msg, Strings.PhoneNumberVerification, MessageBoxButton.OKCancel, Strings.ChangeNumber, Strings.OK) == MessageBoxResult.OK)
                {
                    // The address is the country code and number joined with no separator, e.g.
                    // "86" and "5550100" give "865550100"; the same join is used for the query and
                    // for registration.
                    int requestOperationId = JCAccountManager.Shared.SendAuthCode(JCAccount.JCRequestAuthCodeType.Register, JCAccount.JCAccountType.Phone, countryCode + phoneNumber, null, null, Window.GetWindow(this));
                    // The code control is created and swapped in for RegisterGrid only when the
                    // send request started, and it receives that request's id.
                    if (requestOperationId != InvalidOperationId)
                    {
                        _enterVerificationCodeView = new EnterVerificationCodeControl();
                        _enterVerificationCodeView.BackButtonClick += SendCodeView_BackButtonClick;
                        _enterVerificationCodeView.DoneButtonClickEvent += SendCodeView_DoneButtonClick;
                        _enterVerificationCodeView.CountryCode = countryCode;
                        _enterVerificationCodeView.PhoneNumber = phoneNumber;
                        RegisterGrid.Visibility = Visibility.Hidden;
                        mGrid.Children.Add(_enterVerificationCodeView);
                        _enterVerificationCodeView.RequestAuthCodeOperationIdFromSignUp = requestOperationId;
                    }
                }
            }
            // The inputs are enabled again whatever the dialog result was.
            tbPhoneNum.IsEnabled = true;
            tbPassword.IsEnabled = true;
        }

        /// <summary>
        /// Restores the form and drops the control; the next confirmed send creates a new one.
        /// </summary>
        private void SendCodeView_BackButtonClick()
        {
            RegisterGrid.Visibility = Visibility.Visible;
            _enterVerificationCodeView.Visibility = Visibility.Hidden;
            mGrid.Children.Remove(_enterVerificationCodeView);
            _enterVerificationCodeView = null;
        }

        private void SendCodeView_DoneButtonClick(String authCode)
        {
            // Subscribing before RegisterAccount puts the handler in place before the reply
            // arrives; the returned id filters replies in Register.
            JCAccountManager.Shared.RegisterEvent += Register;
            _registerOperationId = JCAccountManager.Shared.Account.RegisterAccount(JCAccount.JCAccountType.Phone, authCode, tbCode.Text + tbPhoneNum.Text, _passWord);
        }

        private void Register(int operationId, bool isSucceed, JCAccount.JCAccountReason reason)
        {
            if(operationId != _registerOperationId)
            {
                return;
            }
            // Ends the Done-button loading state on the code control before the result dialog
            // appears.
            _enterVerificationCodeView.StopDoneButtonLoading();
            ShowAccountRegisterFailureOrSuccessWindow(isSucceed, reason);
            JCAccountManager.Shared.RegisterEvent -= Register;
        }

        private void ShowAccountRegisterFailureOrSuccessWindow(bool isSucceed, JCAccount.JCAccountReason reason)
        {
            Window parentWindow = Window.GetWindow(this);

            // On success, OK returns to login with AccountRegisterSuccess; on failure, the user
            // stays on the code control to try again.
            if (isSucceed)
            {
                if (JMMessageBox.Show(parentWindow, Strings.AccountRegisterSuccess, null, MessageBoxButton.OK, Strings.Login) == MessageBoxResult.OK)
                {
                    BackToLoginViewEvent?.Invoke(BackReason.AccountRegisterSuccess);
                }
            }
            else
            {
                JMMessageBox.Show(parentWindow, Strings.AccountRegisterFailed + "\n" + FailReasonToString(reason), null, MessageBoxButton.OK, Strings.OK);
            }
        }
        
        private void PrivacyBtn_Click(object sender, RoutedEventArgs e)
        {
            // Opens the terms address with the system's default handler.
            Process.Start(AppDefine.UrlTerms);
        }
        
        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            EnableNextButton();
        }

        private void EnableNextButton()
        {
            bool enableNext = false;
            if (CurrentUIType == UIType.PhoneNumRegister)
            {
                string countryCode = tbCode.Text;
                string phoneNum = tbPhoneNum.Text;
                string pwd = tbPassword.Password;

                // Next needs a non-empty country code, a non-empty number and a password of 4 to
                // 16 characters inclusive; 3 characters disable it, 16 enable it, 17 disable it.
                enableNext = countryCode.Length > 0 && phoneNum.Length > 0 && pwd.Length >= 4 && pwd.Length <= 16;
            }
            btnNext.IsEnabled = enableNext;
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            BackToLoginViewEvent?.Invoke(BackReason.BackbtnClick);
        }

        /// <summary>
        /// Starts the account query. Loading is shown only if the query was accepted.
        /// </summary>
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            if (_isRegisterbtnLoading)
            {
                return;
            }

            bool continueSignUp = false;
            if (CurrentUIType == UIType.PhoneNumRegister)
            {
                String countryCode = tbCode.Text;
                String phoneNumber = tbPhoneNum.Text;
                _passWord = tbPassword.Password;

                // Subscribed before the query is sent so that the reply cannot arrive before the
                // handler exists.
                JCAccountManager.Shared.QueryAccountEvent += QueryAccount;
                _queryAccountOperationId = JCAccountManager.Shared.Account.QueryAccount(countryCode + phoneNumber, JCAccount.JCAccountType.Phone);

                // If the query did not start, the handler is removed at once and the inputs stay
                // enabled; otherwise they are disabled until the reply comes.
                continueSignUp = !InvalidOperationId.Equals(_queryAccountOperationId);
                if (!continueSignUp)
                {
                    JCAccountManager.Shared.QueryAccountEvent -= QueryAccount;
                }
                tbPhoneNum.IsEnabled = !continueSignUp;
                tbPassword.IsEnabled = !continueSignUp;
            }

            if (continueSignUp)
            {
                ShowLoading(true);
            }
        }

        /// <summary>
        /// Sets the loading flag, disables Back and the inputs while loading, and swaps Next's
        /// content between a progress bar and the "STRING_SignUp" resource; SetResourceReference
        /// keeps the label linked to that resource rather than copying its current value.
        /// </summary>
        private void ShowLoading(bool show)
        {
            _isRegisterbtnLoading = show;
            btnBack.IsEnabled = !show;

            if (CurrentUIType == UIType.PhoneNumRegister)
            {
                tbPhoneNum.IsEnabled = !show;
                tbPassword.IsEnabled = !show;
            }

            if (show)
            {
                btnNext.Content = new CircularProgressBar();
            }
            else
            {
                btnNext.SetResourceReference(Button.ContentProperty, "STRING_SignUp");
            }
        }
    }
}
