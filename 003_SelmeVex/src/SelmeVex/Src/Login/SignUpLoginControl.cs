/*
 * Drives the login panel and the forgot-password flow for phone-number and business-account
 * sign-in. Switching UI type chooses which input panel is visible, and that choice also decides
 * which fields EnableNextButton checks and which controls ShowLoading disables. Each asynchronous
 * request subscribes a handler on a shared JCManager or JCAccountManager event just before the
 * call and unsubscribes it once the result is handled. Password reset runs as a chain:
 * QueryAccount, then the code entry view, then FetchPassword, then a login, then SetPasswordWindow
 * and ChangePassword. Each step begins in the previous step's handler, and the chain ends by
 * calling OnLogin(true, NONE).
 */
using SelmeVex.Src.CustomControls;
using SelmeVex.Src.Meeting;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace SelmeVex.Src.Login
{
    /// <summary>
    /// SignUpLoginControl.xaml 的交互逻辑
    /// </summary>
    public partial class SignUpLoginControl : UserControl
    {
        /// <summary>
        /// Selects which input panel is shown. Login, validation and loading code branch on it.
        /// </summary>
        public enum UIType
        {
            PhoneNumLogin,
            BusinessLogin
        }

        /// <summary>
        /// Raised by btnBack_Click only while CurrentUITypeIsLogin holds. It is invoked with no
        /// arguments.
        /// </summary>
        public Action BackButtonClick;
        /// <summary>
        /// Raised by OnLogin on success. The reset-password flow reaches it by calling
        /// OnLogin(true, NONE) directly.
        /// </summary>
        public Action LoginOk;
        /// <summary>
        /// Set only by ShowLoading. While it is true, btnNext_Click returns immediately, so a
        /// second login cannot start while one is pending.
        /// </summary>
        private bool _showLoading;
        /// <summary>
        /// Holds the exact delegate added to OnLoginEvent, so OnLogin can remove the same instance.
        /// btnNext_Click adds it only when this is null, which prevents a double subscription.
        /// </summary>
        private JCManager.LoginEvent _loginEvent;
        public UIType CurrentUIType { get; private set; }
        /// <summary>
        /// True for both declared members of UIType. ShowLoading and btnBack_Click consult it.
        /// </summary>
        public bool CurrentUITypeIsLogin {
            get
            {
                return CurrentUIType == UIType.PhoneNumLogin || CurrentUIType == UIType.BusinessLogin;
            }
        }
        
        private SignUpView _signUpView;
        /// <summary>
        /// Set by ShowResetPasswordBtnLoading. ResetPassword_Click ignores clicks while it is true.
        /// </summary>
        private bool _isResetPasswordLoading;
        private EnterVerificationCodeControl _enterVerificationCodeView;
        /// <summary>
        /// Password returned by FetchPassword. It is used for the reset-flow login and later passed
        /// as the old password to ChangePassword.
        /// </summary>
        private string _password;
        private SetPasswordWindow _setPasswordWindow;
        /// <summary>
        /// Each id stays -1 until its request is issued. Each callback compares the incoming
        /// operationId with its field and ignores results belonging to other requests on the shared
        /// manager events.
        /// </summary>
        private int _queryAccountOperationId = -1;
        private int _fetchPasswordOperationId = -1;
        private int _changePasswordOperationId = -1;

        public SignUpLoginControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 切换到手机号码登录UI
        /// </summary>
        public void ShowPhoneNumberLoginUI()
        {
            CurrentUIType = UIType.PhoneNumLogin;
            // A resource reference, not a fixed string, so the title follows the resource
            // dictionary.
            tbTitle.SetResourceReference(TextBlock.TextProperty, "STRING_PhoneNumberLogin");
            spPhone.Visibility = Visibility.Visible;
            spBusiness.Visibility = Visibility.Collapsed;
            cbxAutoLogin.Visibility = Visibility.Visible;
            RegisterBtn.Visibility = Visibility.Visible;
            ResetPasswordBtn.Visibility = Visibility.Visible;
            LoginGrid.Visibility = Visibility.Visible;

            tbPassword.Text = "";
            // Recomputes Next for the panel just shown, because EnableNextButton reads different
            // fields per UI type.
            EnableNextButton();
        }

        /// <summary>
        /// 切换到企业号登录UI
        /// </summary>
        public void ShowBusinessAccountLoginUI()
        {
            CurrentUIType = UIType.BusinessLogin;
            tbTitle.SetResourceReference(TextBlock.TextProperty, "STRING_BusinessAccountLogin");
            spPhone.Visibility = Visibility.Collapsed;
            spBusiness.Visibility = Visibility.Visible;
            cbxAutoLogin.Visibility = Visibility.Visible;
            RegisterBtn.Visibility = Visibility.Collapsed;
            ResetPasswordBtn.Visibility = Visibility.Collapsed;
            LoginGrid.Visibility = Visibility.Visible;

            tbBusinessPwd.Text = "";
            // Refilled from JCManager every time the panel is shown, which replaces anything
            // previously typed.
            tbBusinessServer.Text = JCManager.Shared().EnterpriseLoginServer;
            EnableNextButton();
        }

        /// <summary>
        /// 依据UI类型和输入的内容更改按钮状态
        /// </summary>
        private void EnableNextButton()
        {
            // Next is enabled only if every required field of the current type is non-empty. For
            // example, phone login with code "12", number "345" and an empty password gives false.
            bool enable = false;
            if (CurrentUIType == UIType.PhoneNumLogin)
            {
                string code = tbCode.Text;
                string phoneNumber = tbPhoneNum.Text;
                string password = tbPassword.Password;

                //完整性检查
                enable = code.Length > 0 && phoneNumber.Length > 0 && password.Length > 0;
            }
            else if (CurrentUIType == UIType.BusinessLogin)
            {
                string account = tbBusinessAccount.Text;
                string password = tbBusinessPwd.Password;

                //完整性检查
                enable = account.Length > 0 && password.Length > 0;
            }

            btnNext.IsEnabled = enable;
        }

        /// <summary>
        /// 显示loading
        /// </summary>
        private void ShowLoading(bool show)
        {
            // Controls are disabled while a request is pending so the inputs it used cannot be
            // edited.
            _showLoading = show;

            btnBack.IsEnabled = !show;
            RegisterBtn.IsEnabled = !show;
            ResetPasswordBtn.IsEnabled = !show;
            if (CurrentUIType == UIType.PhoneNumLogin)
            {
                tbPhoneNum.IsEnabled = !show;
                tbPassword.IsEnabled = !show;
            }
            else if (CurrentUIType == UIType.BusinessLogin)
            {
                tbBusinessAccount.IsEnabled = !show;
                tbBusinessPwd.IsEnabled = !show;
                tbBusinessServer.IsEnabled = !show;
            }

            if (show)
            {
                // The spinner replaces the button's content. The else branch restores the label
                // text.
                btnNext.Content = new CircularProgressBar();
            }
            else
            {
                if (CurrentUITypeIsLogin)
                {
                    //更改button为登录
                    btnNext.Content = Strings.Login;
                }
            }
        }

        /// <summary>
        /// 登录完成回调
        /// </summary>
        /// <param name="result"></param>
        /// <param name="reason"></param>
        private void OnLogin(bool result, JCSDK.JCClient.JCClientReason reason)
        {
            // Unsubscribes before anything else, so this attempt is handled once. A later click
            // then registers a fresh handler.
            if(_loginEvent != null)
            {
                JCManager.Shared().OnLoginEvent -= _loginEvent;
                _loginEvent = null;
            }

            ShowLoading(false);
            if (result)
            {
                if (LoginOk != null)
                {
                    LoginOk();
                }
            }
            else //登录失败
            {
                // Known reasons get a message specific to the panel. ACCOUNT_EXIST_ERROR is
                // reported as an unregistered number or an incorrect account.
                string failDescription = "";
                if (reason == JCSDK.JCClient.JCClientReason.ACCOUNT_EXIST_ERROR)
                {
                    if(CurrentUIType == UIType.PhoneNumLogin)
                    {
                        failDescription = Strings.PhoneNumberNotSignUp;
                    }
                    else if (CurrentUIType == UIType.BusinessLogin)
                    {
                        failDescription = Strings.IncorrectAccount;
                    }
                }
                else if (reason == JCSDK.JCClient.JCClientReason.ACCOUNT_PASSWORD_ERROR)
                {
                    if (CurrentUIType == UIType.PhoneNumLogin)
                    {
                        failDescription = Strings.PhoneNumberOrPasswordIncorrect;
                    } else if (CurrentUIType == UIType.BusinessLogin)
                    {
                        failDescription = Strings.IncorrectAccountOrPassword;
                    }
                }
                else
                {
                    // The enum value is passed as the format argument, so its name is formatted
                    // into the message.
                    failDescription = string.Format(Strings.ErrorCodeFormat, reason);
                }

                JMMessageBox.Show(null, failDescription, null, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// 回退按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            if(CurrentUITypeIsLogin)
            {
                if (BackButtonClick != null)
                {
                    BackButtonClick();
                }
            }
        }

        /// <summary>
        /// 下一步按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // Ignored while a login is already pending.
            if (_showLoading)
                return;

            bool result = false;
            if (CurrentUIType == UIType.PhoneNumLogin)
            {
                // May end the current meeting after confirmation. If the user declines, nothing
                // has been changed and the login is abandoned.
                if (!AlertIfInMeeting())
                    return;

                // KeepLogined is set before the login call, so it applies to this attempt.
                JCManager.Shared().KeepLogined = cbxAutoLogin.IsChecked == true;
                string code = tbCode.Text;
                string phoneNumber = tbPhoneNum.Text;
                string password = tbPassword.Password;
                // The account id is the code text joined directly to the number with no separator,
                // for example "12" + "345" gives "12345". The reset flow builds it the same way.
                result = JCManager.Shared().PhoneNumberLogin(code + phoneNumber, password, false);
            }
            else if (CurrentUIType == UIType.BusinessLogin)
            {
                if (!AlertIfInMeeting())
                    return;

                JCManager.Shared().KeepLogined = cbxAutoLogin.IsChecked == true;
                string account = tbBusinessAccount.Text;
                string password = tbBusinessPwd.Password;
                string server = tbBusinessServer.Text;
                result = JCManager.Shared().BusinessAccountLogin(account, password, server, false);
            }

            // A false result means no request started: no spinner, no subscription and no message.
            if (result)
            {
                ShowLoading(true);
                //监听登录事件
                if(_loginEvent == null)
                {
                    _loginEvent = OnLogin;
                    JCManager.Shared().OnLoginEvent += _loginEvent;
                }
            }
        }

        /// <summary>
        /// 如果正在会议中，提示退出会议
        /// </summary>
        /// <returns>如果没有退出会议返回false， 如果提示并且退出then返回true</returns>
        private bool AlertIfInMeeting()
        {
            bool inMeeting = false;
            if (JMMeetingManager.Shared.InMeeting())
            {
                inMeeting = true;
            }

            if (inMeeting)
            {
                // The OK button is labelled with Strings.Login. Only OK continues the login.
                if(JMMessageBox.Show(null, Strings.LoginIfInMeetingDescription, null, 
                    MessageBoxButton.OKCancel, Strings.Login) == MessageBoxResult.OK)
                {
                    //提示用户挂断会议
                    if (JMMeetingManager.Shared.InMeeting())
                    {
                        JMMeetingManager.Shared.LeaveMeeting();
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }

            // Not in a meeting: login may proceed without asking.
            return true;
        }

        /// <summary>
        /// 文本框内容改变回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Re-evaluates the Next button after every edit.
            EnableNextButton();
        }

        /// <summary>
        /// 注册按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RegisterBtn_Click(object sender, RoutedEventArgs e)
        {
            // A new SignUpView is built on each click and overlaid in mGrid while the login grid
            // is hidden. BackToLoginView reverses this.
            _signUpView = new SignUpView();
            _signUpView.BackToLoginViewEvent += BackToLoginView;
            LoginGrid.Visibility = Visibility.Collapsed;
            mGrid.Children.Add(_signUpView);
        }

        private void BackToLoginView(SignUpView.BackReason backReason)
        {
            // Returns to phone-number login for any back reason. It then removes the view and
            // drops the reference so the next click builds a new one.
            ShowPhoneNumberLoginUI();
            mGrid.Children.Remove(_signUpView);
            _signUpView = null;
        }

        /// <summary>
        /// 显示重置密码按钮Loading
        /// </summary>
        private void ShowResetPasswordBtnLoading(bool show)
        {
            _isResetPasswordLoading = show;

            btnBack.IsEnabled = !show;
            RegisterBtn.IsEnabled = !show;
            if (show)
            {
                // Next is forced off while the reset request runs. On hide it is recomputed from
                // the inputs rather than simply re-enabled.
                btnNext.IsEnabled = false;
            } else
            {
                EnableNextButton();
            }

            if (CurrentUIType == UIType.PhoneNumLogin)
            {
                tbPhoneNum.IsEnabled = !show;
                tbPassword.IsEnabled = !show;
            }
            else if (CurrentUIType == UIType.BusinessLogin)
            {
                tbBusinessAccount.IsEnabled = !show;
                tbBusinessPwd.IsEnabled = !show;
                tbBusinessServer.IsEnabled = !show;
            }

            if (show)
            {
                ResetPasswordBtn.Content = new CircularProgressBar();
            }
            else
            {
                // Restores the label, since the spinner replaced Content.
                ResetPasswordBtn.SetResourceReference(ContentProperty, "STRING_ForgotPassword");
            }
        }

        /// <summary>
        /// 重置密码按钮被点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResetPassword_Click(object sender, RoutedEventArgs e)
        {
            if (_isResetPasswordLoading)
                return;

            string phoneNumber = tbPhoneNum.Text;
            // With an empty phone number nothing happens and no message is shown.
            if (string.IsNullOrEmpty(phoneNumber))
                return;


            ShowResetPasswordBtnLoading(true);
            // Subscribed before the query is sent. The returned id is stored so QueryAccount can
            // pick out its own result.
            JCAccountManager.Shared.QueryAccountEvent += QueryAccount;
            _queryAccountOperationId = JCAccountManager.Shared.Account.QueryAccount(tbCode.Text + phoneNumber,
                JCSDK.JCAccount.JCAccountType.Phone);
        }

        /// <summary>
        /// 查询账户回调
        /// </summary>
        /// <param name="operationId"></param>
        /// <param name="success"></param>
        /// <param name="isAccountExist"></param>
        private void QueryAccount(int operationId, bool success, bool isAccountExist,
            JCSDK.JCAccount.JCAccountReason reason)
        {
            if (operationId != _queryAccountOperationId)
                return;

            Window parentWindow = Window.GetWindow(this);

            // The spinner stops on every outcome before any dialog appears.
            ShowResetPasswordBtnLoading(false);
            if (success)
            {
                string code = tbCode.Text;
                string phoneNumber = tbPhoneNum.Text;

                if (isAccountExist)
                {
                    //弹验证码框
                    string message = Strings.VerificationCodeWillSentTo + "\n" + code + " " + phoneNumber;
                    // Cancel is labelled ChangeNumber and OK is labelled OK. Only OK proceeds.
                    // Cancel falls through to the final unsubscribe and leaves the login panel as
                    // it is.
                    var result = JMMessageBox.Show(parentWindow, message,
                    Strings.PhoneNumberVerification, MessageBoxButton.OKCancel,
                    Strings.ChangeNumber, Strings.OK);
                    if (result == MessageBoxResult.OK)
                    {
                        //返回Ok发送验证码
                        int operationId1 = JCAccountManager.Shared.SendAuthCode(
                            JCSDK.JCAccount.JCRequestAuthCodeType.CHANGE_PASSWORD, JCSDK.JCAccount.JCAccountType.Phone,
                            code + phoneNumber, null, null, Window.GetWindow(this));

                        // SendAuthCode signals failure with -1. On success the view switches to
                        // code entry.
                        if(operationId1 != -1)
                        {
                            //界面切换到 输入验证码 (注册界面)
                            _enterVerificationCodeView = new EnterVerificationCodeControl();
                            // Back returns to phone login. Done starts FetchPassword with the
                            // entered code.
                            _enterVerificationCodeView.BackButtonClick += SendCodeView_BackButtonClick;
                            _enterVerificationCodeView.DoneButtonClickEvent += SendCodeView_DoneButtonClick;
                            _enterVerificationCodeView.CountryCode = code;
                            _enterVerificationCodeView.PhoneNumber = phoneNumber;
                            LoginGrid.Visibility = Visibility.Collapsed;
                            // The view is overlaid in mGrid while the login grid is hidden,
                            // mirroring the sign-up view. The RequestAuthCode id is stored on the
                            // view itself.
                            mGrid.Children.Add(_enterVerificationCodeView);

                            //记录请求验证码的OperationId
                            _enterVerificationCodeView.RequestAuthCodeOperationIdFromSignUp =
                                JCAccountManager.Shared.Account.RequestAuthCode(
                                    JCSDK.JCAccount.JCRequestAuthCodeType.SIGN_UP,
                                    JCSDK.JCAccount.JCAccountType.Phone, code + phoneNumber, null, null);
                        } else
                        {
                            //发送验证码失败, 取消QueryAccountEvent监听
                            JCAccountManager.Shared.QueryAccountEvent -= QueryAccount;
                            // This early return skips the unsubscribe at the end, which is why the
                            // handler is removed just above.
                            return;
                        }
                    }
                }
                else //账户不存在
                {
                    // A successful query that found no account reports the fixed not-exist reason.
                    JMMessageBox.Show(parentWindow, FailJCAccountReasonToString(JCSDK.JCAccount.JCAccountReason.FAIL_ACCOUNT_NOT_EXIST),
                        null, MessageBoxButton.OK, Strings.OK);
                }
            }
            else //查询失败
            {
                JMMessageBox.Show(parentWindow, FailJCAccountReasonToString(reason),
                    null, MessageBoxButton.OK, Strings.OK);
            }

            // Every path that reaches here removes the handler, so each reset click gets exactly
            // one query result.
            JCAccountManager.Shared.QueryAccountEvent -= QueryAccount;
        }

        /// <summary>
        /// 发送验证码界面的返回按钮被点击
        /// </summary>
        private void SendCodeView_BackButtonClick()
        {
            ShowPhoneNumberLoginUI();
            mGrid.Children.Remove(_enterVerificationCodeView);
            _enterVerificationCodeView = null;
        }

        /// <summary>
        /// 发送验证码界面的Done按钮被点击
        /// </summary>
        /// <param name="code"></param>
        private void SendCodeView_DoneButtonClick(string code)
        {
            //验证手机验证码
            JCAccountManager.Shared.FetchPasswordEvent += FetchPassword;
            // Subscribed before the call. FetchPassword receives the account type, the code from
            // the entry view and the joined account id.
            _fetchPasswordOperationId = JCAccountManager.Shared.Account.FetchPassword(
                JCSDK.JCAccount.JCAccountType.Phone,
                code, tbCode.Text + tbPhoneNum.Text);
        }

        /// <summary>
        /// FetchPassword回调
        /// </summary>
        /// <param name="operationId"></param>
        /// <param name="isSucceed"></param>
        /// <param name="password"></param>
        /// <param name="reason"></param>
        private void FetchPassword(int operationId, bool isSucceed, string password,
            JCSDK.JCAccount.JCAccountReason reason)
        {
            if (operationId != _fetchPasswordOperationId)
                return;

            if (isSucceed)
            {
                // Kept for both the login below and the later ChangePassword call.
                _password = password;

                //登录并切换界面到修改密码界面
                JCManager.Shared().OnLoginEvent += ResetPasswordLogin;
                // The result of this login goes to ResetPasswordLogin, not OnLogin.
                JCManager.Shared().PhoneNumberLogin(tbCode.Text + tbPhoneNum.Text, _password, false);
            }
            else
            {
                // On failure the Done spinner stops so the user can enter another code.
                _enterVerificationCodeView.StopDoneButtonLoading();

                //弹提示fail reason
                JMMessageBox.Show(Window.GetWindow(this), FailJCAccountReasonToString(reason),
                    null, MessageBoxButton.OK, Strings.OK);
            }

            // Removed after handling, whatever the outcome.
            JCAccountManager.Shared.FetchPasswordEvent -= FetchPassword;
        }

        /// <summary>
        /// 重设密码时由于直接登录而产生的回调
        /// </summary>
        /// <param name="result"></param>
        /// <param name="reason"></param>
        private void ResetPasswordLogin(bool result, JCSDK.JCClient.JCClientReason reason)
        {
            // The Done spinner stops on both outcomes.
            _enterVerificationCodeView.StopDoneButtonLoading();

            Window win = Window.GetWindow(this);
            if (result)
            {
                //显示重设密码窗口
                _setPasswordWindow = new SetPasswordWindow();
                _setPasswordWindow.Owner = win;
                _setPasswordWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                _setPasswordWindow.ButtonClickAction += SetPasswordWindow_BtnClick;
                _setPasswordWindow.ShowDialog();
            }
            else //登录失败
            {
                // Same reason-to-message mapping as OnLogin, chosen by the current UI type.
                string failDescription = "";
                if (reason == JCSDK.JCClient.JCClientReason.ACCOUNT_EXIST_ERROR)
                {
                    if (CurrentUIType == UIType.PhoneNumLogin)
                    {
                        failDescription = Strings.PhoneNumberNotSignUp;
                    }
                    else if (CurrentUIType == UIType.BusinessLogin)
                    {
                        failDescription = Strings.IncorrectAccount;
                    }
                }
                else if (reason == JCSDK.JCClient.JCClientReason.ACCOUNT_PASSWORD_ERROR)
                {
                    if (CurrentUIType == UIType.PhoneNumLogin)
                    {
                        failDescription = Strings.PhoneNumberOrPasswordIncorrect;
                    }
                    else if (CurrentUIType == UIType.BusinessLogin)
                    {
                        failDescription = Strings.IncorrectAccountOrPassword;
                    }
                }
                else
                {
                    failDescription = string.Format(Strings.ErrorCodeFormat, reason);
                }

                JMMessageBox.Show(null, failDescription, null, MessageBoxButton.OK);
            }

            // Removed after handling so later logins do not reach this handler.
            JCManager.Shared().OnLoginEvent -= ResetPasswordLogin;
        }

        /// <summary>
        /// 重置密码窗口按钮点击
        /// </summary>
        /// <param name="newPassword"></param>
        private void SetPasswordWindow_BtnClick(bool isOKbtn, String newPassword)
        {
            // OK with an empty new password does nothing and the dialog stays open.
            if (isOKbtn)
            {
                if (!string.IsNullOrEmpty(newPassword))
                {
                    // Subscribed before the call. The old password is the one from FetchPassword.
                    JCAccountManager.Shared.ChangePasswordEvent += ChangePassword;
                    _changePasswordOperationId = JCAccountManager.Shared.Account.ChangePassword(_password, newPassword);
                }
            } else //取消按钮
            {
                // Cancel: the account is already logged in by ResetPasswordLogin. The code view is
                // removed, the dialog closed, and OnLogin(true, NONE) then hides loading and
                // raises LoginOk.
                ShowPhoneNumberLoginUI();
                mGrid.Children.Remove(_enterVerificationCodeView);
                _enterVerificationCodeView = null;
                _setPasswordWindow.Close();

                //直接登录
                OnLogin(true, JCSDK.JCClient.JCClientReason.NONE);
            }
        }

        private void ChangePassword(int operationId, bool success, JCSDK.JCAccount.JCAccountReason reason)
        {
            if (_changePasswordOperationId != operationId)
                return;

            // The dialog spinner stops before any message, so a failure leaves the dialog usable
            // for another try.
            _setPasswordWindow.StopLoading();

            Window win = Window.GetWindow(this);
            if (success)
            {
                // The saved password is taken from the dialog's password box.
                JCManager.Shared().UpdateSavedPassword(_setPasswordWindow.PasswordTextBox.Password);
                if (JMMessageBox.Show(win, Strings.SetPasswordSucceed,
                    null, MessageBoxButton.OK, Strings.OK) == MessageBoxResult.OK)
                {
                    // The dialog closes and the login completes only after OK on the success
                    // message.
                    _setPasswordWindow.Close();
                    ShowPhoneNumberLoginUI();
                    mGrid.Children.Remove(_enterVerificationCodeView);
                    _enterVerificationCodeView = null;

                    //直接登录
                    OnLogin(true, JCSDK.JCClient.JCClientReason.NONE);
                }
            }
            else
            {
                //弹提示fail reason
                JMMessageBox.Show(win, FailJCAccountReasonToString(reason),
                null, MessageBoxButton.OK, Strings.OK);
            }

            // Removed whatever the outcome. On failure the dialog stays open.
            JCAccountManager.Shared.ChangePasswordEvent -= ChangePassword;
        }

        /// <summary>
        /// 返回错误原因对应的资源字符串
        /// </summary>
        /// <param name="reason"></param>
        /// <returns></returns>
        private string FailJCAccountReasonToString(JCSDK.JCAccount.JCAccountReason reason)
        {
            // Maps known account failure reasons to resource strings. Any other reason returns
            // null.
            if (reason == JCSDK.JCAccount.JCAccountReason.FAIL_ACCOUNT_EXIST)
            {
                return Strings.AccountExist;
            }
            else if (reason == JCSDK.JCAccount.JCAccountReason.FAIL_ACCOUNT_NOT_EXIST)
            {
                return Strings.AccountNotExist;
            }
            else if (reason == JCSDK.JCAccount.JCAccountReason.FAIL_AUTH_CODE_ERROR)
            {
                return Strings.AuthCodeError;
            }
            else if (reason == JCSDK.JCAccount.JCAccountReason.FAIL_AUTH_CODE_EXPIRED)
            {
                return Strings.AuthCodeExpired;
            } else if (reason == JCSDK.JCAccount.JCAccountReason.FAIL_ACCOUNT_PASSWORD_ERROR)
            {
                return Strings.PassowrdError;
            }
            else if (reason == JCSDK.JCAccount.JCAccountReason.FAIL_TOO_MANY_TIMES)
            {
                return Strings.TooManyTimes;
            } else if (reason == JCSDK.JCAccount.JCAccountReason.UNKNOWN)
            {
                return Strings.UnkownReason;
            }
            return null;
        }
    }
}
