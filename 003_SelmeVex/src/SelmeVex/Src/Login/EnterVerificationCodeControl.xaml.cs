/*
 * Runs a two-mode verification-code screen. In PhoneNumRegister mode the user types a code sent to
 * CountryCode plus PhoneNumber and presses Done. In PhoneNumQuery mode the screen instead asks the
 * user to confirm the number. Assigning CurrentUIType redraws the view through UpdateUI. Each time
 * the control becomes visible it resets to register mode and starts a 60-second DispatcherTimer
 * countdown on the resend button, treating a code as just sent. A resend calls SendAuthCode, and
 * the RequestAuthCodeEvent callback, filtered by operation id, either restarts the countdown or
 * restores the button and shows the reason. Done raises DoneButtonClickEvent and stays in loading
 * until StopDoneButtonLoading is called.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using SelmeVex.Src.CustomControls;
using JCSDK;

namespace SelmeVex.Src.Login
{
    /// <summary>
    /// EnterVerificationCodeControl.xaml 的交互逻辑
    /// </summary>
    public partial class EnterVerificationCodeControl : UserControl
    {
        private UIType _currentUIType;
        /// <summary>
        /// The setter is private and always calls UpdateUI, so assigning the property, even to the
        /// same value, is how the view switches modes. Writing _currentUIType directly would leave
        /// labels and buttons showing the old mode.
        /// </summary>
        public UIType CurrentUIType
        {
            get
            {
                return _currentUIType;
            }
            private set
            {
                _currentUIType = value;
                UpdateUI(_currentUIType);
            }
        }

        /// <summary>
        /// 国际电话区号
        /// </summary>
        public string CountryCode;

        /// <summary>
        /// 电话号码
        /// </summary>
        public string PhoneNumber;

        public delegate void DoneButtonClicked(String code);

        /// <summary>
        /// Raised by btnDone_Click with the raw text of tbAuthCode. The handler does the
        /// verification and must later call StopDoneButtonLoading, because the Done button stays
        /// locked in loading until then.
        /// </summary>
        public event DoneButtonClicked DoneButtonClickEvent;

        /// <summary>
        /// Operation id of a code request made by the sign-up flow. RequestAuthCode accepts
        /// callbacks carrying either this id or the id from this control's own resend.
        /// </summary>
        public int RequestAuthCodeOperationIdFromSignUp;

        /// <summary>
        /// Invoked by Back in register mode and by No in query mode; the owner decides where to go
        /// next.
        /// </summary>
        public Action BackButtonClick;

        private DispatcherTimer _sendCodeTimer;
        /// <summary>
        /// Holds -1 until the first resend click stores the id returned by SendAuthCode.
        /// </summary>
        private int _requestAuthCodeOperationId = -1;
        public EnterVerificationCodeControl()
        {
            InitializeComponent();
            IsVisibleChanged += ThisViewVisibleChange;//监听界面显示
            JCAccountManager.Shared.RequestAuthCodeEvent += RequestAuthCode;
            // Every Loaded re-subscribes and Unloaded unsubscribes, so a control that is unloaded
            // and loaded again still reacts to code results.
            Loaded += (s, e) =>
            {
                // Removing before adding keeps a single subscription when Loaded follows the
                // constructor's own subscription.
                JCAccountManager.Shared.RequestAuthCodeEvent -= RequestAuthCode;
                JCAccountManager.Shared.RequestAuthCodeEvent += RequestAuthCode;
            };
            Unloaded += (s, e) => JCAccountManager.Shared.RequestAuthCodeEvent -= RequestAuthCode;
        }

        bool _isSendCodeLoading; //当前是否发送验证码Loading
        bool _isDoneButtonLoading;
        /// <summary>
        /// Seconds elapsed in the current countdown. SendCodeTimer_Tick turns it into the remaining
        /// count and resets it to 0 at the end.
        /// </summary>
        int _time = 0;

        /// <summary>
        /// 停止“完成”按钮加载
        /// 电话验证界面出现后直接调用会失效，延迟0.2秒再调用该函数
        /// </summary>
        public void StopDoneButtonLoading()
        {
            ShowDoneButtonLoading(false);
        }

        void UpdateCountryName()
        {
            if (CurrentUIType == UIType.PhoneNumQuery)
            {
                PhoneNumberTextblock.Text = Strings.ChinaMainland + "(" + CountryCode + ")" + "\n\n" + CountryCode + " " + PhoneNumber;
            }
        }

        void ThisViewVisibleChange(object sender, DependencyPropertyChangedEventArgs e)
        {
            // NewValue arrives boxed, so Equals compares the bool value rather than references.
            if (e.NewValue.Equals(true))
            {
                // Each showing starts in register mode, even if the control was hidden while in
                // query mode.
                CurrentUIType = UIType.PhoneNumRegister;

                ShowTimeRemainingAndSendCodeResult(true, JCAccount.JCAccountReason.accountNote_ok);//从自动获取验证码开始显示倒计时

                // The countdown state is reset after the timer starts, so the first tick shows
                // 59(s); the button is forced to 60(s) and disabled here as well.
                _time = 0;
                tbAuthCode.Text = "";
                sendCodebtn.Content = "60(s)";
                sendCodebtn.IsEnabled = false;
            }
            else
            {
                // Hiding stops and drops the timer, so the next showing builds a fresh one in
                // ShowTimeRemainingAndSendCodeResult.
                if (_sendCodeTimer != null)
                {
                    _sendCodeTimer.Stop();
                    _sendCodeTimer = null;
                }
                _time = 0;
            }
        }

        /// <summary>
        /// 60秒倒计时到期
        /// </summary>
        void SendCodeTimer_Tick(object sender, EventArgs e)
        {
            // Ticks with _time 0 through 58 show 59(s) down to 1(s). The 60th tick, with _time 59,
            // stops the timer and re-enables the button, so the countdown lasts about 60 seconds.
            if (_time < 59)
            {
                sendCodebtn.Content = (59 - _time).ToString() + "(s)";
                _time++;
            }
            else
            {//重置界面，“获取验证码”按钮可用
                // The timer is stopped but kept, so the next successful request restarts the same
                // instance.
                _sendCodeTimer.Stop();
                _time = 0;
                sendCodebtn.SetResourceReference(ContentProperty, "STRING_SendCodeAgain");
                sendCodebtn.IsEnabled = true;
            }
        }

        /// <summary>
        /// 返回按钮
        /// </summary>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // Back is ignored while Done is loading, since only StopDoneButtonLoading ends that
            // state.
            if (_isDoneButtonLoading)
            {//提交验证请求中，不可操作
                return;
            }
            if (CurrentUIType == UIType.PhoneNumRegister)
            {
                //返回上一个界面：请求绑定电话界面
                BackButtonClick?.Invoke();
            }
            else if (CurrentUIType == UIType.PhoneNumQuery)
            {//切换到手机验证界面
                // From query mode Back only returns to register mode. Visibility does not change,
                // so the countdown and the typed code are kept.
                CurrentUIType = UIType.PhoneNumRegister;
            }
        }

        /// <summary>
        /// 手机验证界面：【获取验证码】按钮
        /// </summary>
        private void sendCodebtn_Click(object sender, RoutedEventArgs e)
        {
            if (_isSendCodeLoading)
            {//发送验证码中...
                return;
            }
            //提示：验证码发送过于频繁，请注意查收手机短信。
            MessageBoxResult result = JMMessageBox.Show(Window.GetWindow(this), Strings.GetCodeAgain, Strings.GetTimeout, MessageBoxButton.OK, Strings.ReceivingSMS);
            // A code is requested only after the user confirms the dialog with OK; any other
            // result sends nothing.
            if (result == MessageBoxResult.OK)
            {
                // The id is stored so RequestAuthCode can match the callback. The number is
                // CountryCode and PhoneNumber joined with no separator, e.g. "+86" and "123" give
                // "+86123".
                _requestAuthCodeOperationId = JCAccountManager.Shared.SendAuthCode(JCAccount.JCRequestAuthCodeType.bind, JCAccount.JCAccountType.Phone, CountryCode + PhoneNumber, null, null, Window.GetWindow(this));//发送验证码

                ShowSendCodeLoading(true);
            }
        }

        /// <summary>
        /// 显示发送验证码loading
        /// </summary>
        private void ShowSendCodeLoading(bool show)
        {
            // The flag is set first, so further clicks are rejected while a spinner replaces the
            // button content.
            _isSendCodeLoading = show;
            if (show)
            {
                sendCodebtn.Content = new CircularProgressBar();
            }
            else
            {
                // Ending the loading state restores the send-again text. On success the caller
                // then replaces it with the countdown in the same call.
                sendCodebtn.SetResourceReference(ContentProperty, "STRING_SendCodeAgain");
            }
        }

        /// <summary>
        /// 显示“完成”按钮loading
        /// </summary>
        private void ShowDoneButtonLoading(bool show)
        {
            _isDoneButtonLoading = show;
            if (show)
            {
                btnDone.Content = new CircularProgressBar();
            }
            else
            {
                btnDone.SetResourceReference(ContentProperty, "STRING_Done");
            }
        }

        /// <summary>
        /// 发送验证码回调处理：接口回调解析并显示结果
        /// </summary>
        private String FailReasonToString(JCAccount.JCAccountReason reason)
        {
            // Maps each listed account reason to its localized text. Any other value, such as
            // accountNote_ok, returns null, which adds nothing after the line break in the failure
            // dialog.
            if (reason == JCAccount.JCAccountReason.accountExist)
            {
                return Strings.AccountExist;
            }
            if (reason == JCAccount.JCAccountReason.accountNotExist)
            {
                return Strings.AccountNotExist;
            }
            if (reason == JCAccount.JCAccountReason.authCodeError)
            {
                return Strings.AuthCodeError;
            }
            if (reason == JCAccount.JCAccountReason.authCodeExpired)
            {
                return Strings.AuthCodeExpired;
            }
            if (reason == JCAccount.JCAccountReason.passwordError)
            {
                return Strings.PassowrdError;
            }
            if (reason == JCAccount.JCAccountReason.tooManyTimes)
            {
                return Strings.TooManyTimes;
            }
            if (reason == JCAccount.JCAccountReason.unknown)
            {
                return Strings.UnkownReason;
            }
            return null;
        }

        /// <summary>
        /// 发送验证码的回调监听
        /// </summary>
        /// <param name="operationId">请求ID</param>
        /// <param name="isSucceed">是否成功</param>
        /// <param name="reason">失败原因</param>
        private void RequestAuthCode(int operationId, bool isSucceed, JCAccount.JCAccountReason reason)
        {
            // Callbacks for other requests are dropped. A result is shown only when it matches
            // this control's last resend or the sign-up request id.
            if (operationId != _requestAuthCodeOperationId && operationId != RequestAuthCodeOperationIdFromSignUp)
            {//验证码业务不一致，FYI：忘记密码业务需要重新创建一个控件
                return;
            }

            if (_isSendCodeLoading)
            {//中断发送Loading
                ShowSendCodeLoading(false);
            }

            ShowTimeRemainingAndSendCodeResult(isSucceed, reason);//显示倒计时
        }

        /// <summary>
        /// （返回结果为成功）显示倒计时
        /// （返回结果为失败）恢复初始状态，并显示失败原因
        /// </summary>
        private void ShowTimeRemainingAndSendCodeResult(bool isSucceed, JCAccount.JCAccountReason reason)
        {
            if (isSucceed)
            {
                // The content is set to 60(s) only while the button is still enabled, i.e. when no
                // countdown is already showing.
                if (sendCodebtn.IsEnabled)
                {
                    sendCodebtn.Content = "60(s)";//开倒计时
                }
                // The timer is created lazily once per showing and reused after that; hiding sets
                // it back to null.
                if (_sendCodeTimer == null)
                {
                    //手机验证验证码按钮倒计时初始化
                    _sendCodeTimer = new DispatcherTimer();
                    _sendCodeTimer.Interval = TimeSpan.FromSeconds(1);
                    _sendCodeTimer.Tick += SendCodeTimer_Tick;
                }
                _sendCodeTimer.Start();
                sendCodebtn.IsEnabled = false;
            }
            else
            {
                // On failure the countdown is cancelled and reset so the user can retry at once,
                // and the reason is shown in a dialog.
                if (_sendCodeTimer != null)
                {
                    _sendCodeTimer.Stop();
                }
                _time = 0;
                sendCodebtn.SetResourceReference(ContentProperty, "STRING_SendCodeAgain");
                sendCodebtn.IsEnabled = true;

                JMMessageBox.Show(Window.GetWindow(this), Strings.SendCodeFailed + "\n" + FailReasonToString(reason), null, MessageBoxButton.OK, Strings.OK);
            }

        }

        /// <summary>
        /// 完成按钮
        /// </summary>
        private void btnDone_Click(object sender, RoutedEventArgs e)
        {
            if (_isDoneButtonLoading)
            {//“完成”按钮loading
                return;
            }
            // Loading is turned on after the event returns, so a StopDoneButtonLoading call made
            // inside the handler is overwritten. Stopping has to happen after this method
            // finishes.
            DoneButtonClickEvent?.Invoke(tbAuthCode.Text);
            ShowDoneButtonLoading(true);//显示 “完成”按钮的Loading
        }

        /// <summary>
        /// ”收不到验证码“按钮
        /// </summary>
        private void btnNotReceiveCode_Click(object sender, RoutedEventArgs e)
        {
            CurrentUIType = UIType.PhoneNumQuery;
        }

        /// <summary>
        /// PhoneNumRegister is 0, which is also the value _currentUIType holds before the first
        /// showing.
        /// </summary>
        public enum UIType
        {
            PhoneNumRegister = 0,//向对应的手机号码发送验证码
            PhoneNumQuery,//查询该号码的国别是否正确
        }

        void UpdateUI(UIType uIType)
        {
            // Register mode shows the code input row and Done and hides Yes/No. Query mode swaps
            // them and shows the number under the region label for the user to check.
            if (uIType == UIType.PhoneNumRegister)
            {
                mainTitle.SetResourceReference(TextBlock.TextProperty, "STRING_EnterTheVerificationCode");
                subTitle.SetResourceReference(TextBlock.TextProperty, "STRING_TheVerificationCodeHasbeenSendTo");
                PhoneNumberTextblock.Text = CountryCode + " " + PhoneNumber;
                PhoneNumberTextblock.Foreground = new SolidColorBrush(Colors.White);
                spPhone.Visibility = Visibility.Visible;
                btnDone.Visibility = Visibility.Visible;

                btnNO.Visibility = Visibility.Hidden;
                btnYes.Visibility = Visibility.Hidden;
            }
            else if (uIType == UIType.PhoneNumQuery)
            {
                mainTitle.SetResourceReference(TextBlock.TextProperty, "STRING_DontReceiveCode");
                subTitle.SetResourceReference(TextBlock.TextProperty, "STRING_QueryTheCountryAndPhoneNumber");
                PhoneNumberTextblock.Text = Strings.ChinaMainland + "(" + CountryCode + ")" + "\n\n" + CountryCode + " " + PhoneNumber;
                // Query mode draws the number in a fixed accent color instead of white.
                PhoneNumberTextblock.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF007AFF"));
                spPhone.Visibility = Visibility.Hidden;
                btnDone.Visibility = Visibility.Hidden;

                btnNO.Visibility = Visibility.Visible;
                btnYes.Visibility = Visibility.Visible;
            }
        }

        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Done is enabled for any non-empty input; the code's content is not checked here.
            btnDone.IsEnabled = (tbAuthCode.Text.Length > 0);
        }

        private void btnNO_Click(object sender, RoutedEventArgs e)
        {
            // Choosing No hands control back to the owner through BackButtonClick, the same call
            // Back makes in register mode.
            BackButtonClick?.Invoke();
        }
    }
}
