/*
 * Runs a dialog with two modes: change the password by giving the old one, or reset it with a
 * phone number and a texted code. Save attaches a handler to an account-manager event, starts an
 * asynchronous request and keeps its operation id. Each callback ignores other ids, then detaches
 * itself. A reset first fetches a password with the code and passes it as the old password into
 * the same change request, so the save spinner stays up across both calls. The send-code button
 * runs a sixty-second countdown on a dispatcher timer, which closing the window stops.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static JCSDK.JCAccount;
using SelmeVex.Src;
using SelmeVex.Src.CustomControls;
using SelmeVex.Utils;

namespace SelmeVex
{
    public partial class ChangePasswordWindow : BaseShadowWindow
    {
        /// <summary>
        /// Ids of the pending account requests. -1 means none was started, and it is also the value
        /// the account calls return when no request is sent, so a -1 result skips the loading
        /// state.
        /// </summary>
        private int _changePasswordOperationId = -1;
        private int _fetchPasswordOperationId = -1;
        private int _requestAuthCodeOperationId = -1;

        /// <summary>
        /// True while the reset-by-phone layout is shown; it picks which request Save sends and
        /// which label the save button gets back.
        /// </summary>
        private bool _isforgetPassword = false;

        /// <summary>
        /// Send-code state: whether its spinner is shown, the button itself, the countdown timer
        /// and the ticks counted so far. The button is taken from the click sender because it lives
        /// inside AuthCodeTextBoxTemplate and has no field of its own.
        /// </summary>
        private bool _isSendCodeLoading = false;
        private Button sendBtn = null;
        private System.Windows.Threading.DispatcherTimer _sendCodeTimer = null;
        private int _time = 0;

        public ChangePasswordWindow()
        {
            InitializeComponent();

            // For Business logins the reset link is hidden, so only the old-password mode can be
            // reached.
            if (JCManager.Shared().LoginType == JMLoginType.Business)
            {
                forgetPasswordBtn.Visibility = Visibility.Collapsed;
            }

            // The rule hint is shown while the new password has focus and is checked once focus
            // leaves.
            newPasswordTextBox.GotFocus += NewPasswordTextBox_GotFocus;
            newPasswordTextBox.LostFocus += NewPasswordTextBox_LostFocus;
            IsNeedBackground = true;
        }

        /// <summary>
        /// The owner is set before showing so the CenterOwner placement from the markup has a
        /// window to center on.
        /// </summary>
        public void ShowDialog(Window owner)
        {
            Owner = owner;
            base.ShowDialog();
        }

        /// <summary>
        /// Stops the countdown so its ticks no longer write to the send button once the window is
        /// closing.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (_sendCodeTimer != null)
            {
                _sendCodeTimer.Stop();
            }
            _sendCodeTimer = null;
            JCAccountManager.Shared.FetchPasswordEvent -= this.FetchPassword;
            JCAccountManager.Shared.ChangePasswordEvent -= this.ChangePassword;
            JCAccountManager.Shared.RequestAuthCodeEvent -= this.RequestAuthCode;
            base.OnClosing(e);
        }

        /// <summary>
        /// If the password fails CheckUtil.CheckNewPassword, the box is marked invalid and the rule
        /// text turns red but stays visible. Otherwise the hint is hidden and its blue restored.
        /// Save does nothing while IsInputError is set.
        /// </summary>
        private void NewPasswordTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!CheckUtil.CheckNewPassword(newPasswordTextBox.Password))
            {
                newPasswordTextBox.IsInputError = true;
                inputMessage.Foreground = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#FFF94C4B"));
            }
            else
            {
                newPasswordTextBox.IsInputError = false;
                inputMessage.Visibility = Visibility.Collapsed;
                inputMessage.Foreground = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString("#FF007AFF"));
            }
        }

        private void NewPasswordTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            inputMessage.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Enables save only when the shown mode's fields are filled and the new password is 4 to
        /// 16 characters long: 3 or 17 characters disable it, 4 or 16 enable it. Reset mode needs
        /// the phone and code, change mode needs the old password.
        /// </summary>
        private void EnableSaveButton()
        {
            if (resetPasswordStackPanel.Visibility == Visibility.Visible)
            {
                if (string.IsNullOrEmpty(phoneNumberTextBox.Text)
                    || string.IsNullOrEmpty(authCodeTextBox.Text)
                    || newPasswordTextBox.Text.Length < 4
                    || newPasswordTextBox.Text.Length > 16)
                {
                    btnSave.IsEnabled = false;
                }
                else
                {
                    btnSave.IsEnabled = true;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(oldPasswordTextBox.Text)
                    || string.IsNullOrEmpty(newPasswordTextBox.Text)
                    || newPasswordTextBox.Text.Length < 4
                    || newPasswordTextBox.Text.Length > 16)
                {
                    btnSave.IsEnabled = false;
                }
                else
                {
                    btnSave.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Lets any left click drag the window, except while the BackgroundBorder of the shared
        /// shadow-window template is visible.
        /// </summary>
        protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            // FindName resolves the named part inside this window's applied copy of the
            // application-wide template.
            Border border = (Border)((ControlTemplate)Application.Current.Resources["BaseShadowWindowControlTemplate"]).FindName("BackgroundBorder", this);
            if (border.Visibility == Visibility.Visible)
            {
                return;
            }

            try
            {
                this.DragMove();
            }
            catch (System.Exception exp)
            {
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void forgetPasswordBtn_Click(object sender, RoutedEventArgs e)
        {
            UpdateUI(true);
        }

        private void backBtn_Click(object sender, RoutedEventArgs e)
        {
            UpdateUI(false);
        }

        //确定
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // IsInputError is only updated when the new password box loses focus, so this guard
            // reflects the last check made there.
            if (newPasswordTextBox.IsInputError)
            {
                return;
            }
            // A request is already pending while the spinner is shown.
            if (btnSave.Content is CircularProgressBar)
            {
                return;
            }
            //忘记密码
            if (_isforgetPassword)
            {
                // Reset mode: FetchPassword handles the result and, on success, starts the change
                // request itself.
                JCAccountManager.Shared.FetchPasswordEvent += FetchPassword;
                this._fetchPasswordOperationId = JCAccountManager.Shared.Account.FetchPassword(JCAccountType.Phone, authCodeTextBox.Text, phoneNumberTextBox.Text);
                if (_fetchPasswordOperationId != -1)
                {
                    ShowSaveBtnLoading(true);
                }
                else
                {
                    JCAccountManager.Shared.FetchPasswordEvent -= FetchPassword;
                }
            }
            else
            {
                // Change mode: sends the old and new passwords directly, and ChangePassword
                // handles the result.
                string oldPassword = oldPasswordTextBox.Password;
                string newPassword = newPasswordTextBox.Password;
                JCAccountManager.Shared.ChangePasswordEvent += ChangePassword;
                this._changePasswordOperationId = JCAccountManager.Shared.Account.ChangePassword(oldPassword, newPassword);
                if (_changePasswordOperationId != -1)
                {
                    ShowSaveBtnLoading(true);
                }
                else
                {
                    JCAccountManager.Shared.ChangePasswordEvent -= ChangePassword;
                }
            }
        }

        /// <summary>
        /// On success the returned password becomes the old password for the change request, so the
        /// save spinner stays on until that second callback. On failure the spinner is cleared and
        /// the reason is shown in a message box. In both cases this handler detaches after its own
        /// operation.
        /// </summary>
        private void FetchPassword(int operationId, bool isSucceed, string password, JCAccountReason reason)
        {
            // Events for any other operation id are ignored and leave the handler attached.
            if (operationId != _fetchPasswordOperationId)
            {
                return;
            }
            if (isSucceed)
            {
                JCAccountManager.Shared.ChangePasswordEvent += this.ChangePassword;
                this._changePasswordOperationId = JCAccountManager.Shared.Account.ChangePassword(password, newPasswordTextBox.Password);
                if (_changePasswordOperationId == -1)
                {
                    JCAccountManager.Shared.ChangePasswordEvent -= this.ChangePassword;
                    this.ShowSaveBtnLoading(false);
                    JMMessageBox.Show(Window.GetWindow(this), FailJCAccountReasonToString(JCAccountReason.UnkownReason), null, MessageBoxButton.OK, SelmeVex.Strings.OK);
                }
            }
            else
            {
                this.ShowSaveBtnLoading(false);
                JMMessageBox.Show(Window.GetWindow(this), FailJCAccountReasonToString(reason), null, MessageBoxButton.OK, SelmeVex.Strings.OK);
            }
            JCAccountManager.Shared.FetchPasswordEvent -= this.FetchPassword;
        }

        /// <summary>
        /// Final step for both modes. It shows a MessageWindow notice with a warning or success
        /// icon on the screen that holds this window, and closes the window on success. It then
        /// detaches itself and clears the spinner.
        /// </summary>
        private void ChangePassword(int operationId, bool isSucceed, JCAccountReason reason)
        {
            if (operationId != _changePasswordOperationId)
            {
                return;
            }

            if (!isSucceed)
            {
                string imagePath = "pack://application:,,,/Res/MeetingIcon/warning_28.png";
                string content = FailReasonToString(reason);
                int screenIndex = WindowsApi.GetScreenIndex(new System.Windows.Interop.WindowInteropHelper(this).Handle);
                MessageWindow.Show(imagePath, content, 3, screenIndex, false);
            }
            else
            {
                string imagePath = "pack://application:,,,/Res/MeetingIcon/success-56.png";
                string content = Strings.ChangeSuccess;
                JCManager.Shared().UpdateSavedPassword(newPasswordTextBox.Password);
                int screenIndex = WindowsApi.GetScreenIndex(new System.Windows.Interop.WindowInteropHelper(this).Handle);
                MessageWindow.Show(imagePath, content, 3, screenIndex, false);

                this.Close();
            }
            JCAccountManager.Shared.ChangePasswordEvent -= this.ChangePassword;

            ShowSaveBtnLoading(false);
        }

        /// <summary>
        /// Locks the password boxes and the reset link while a request runs, and puts a spinner in
        /// the save button. The label is restored with SetResourceReference because the spinner
        /// replaced the dynamic-resource label, and the label must follow language changes again.
        /// </summary>
        private void ShowSaveBtnLoading(bool show)
        {
            this.oldPasswordTextBox.IsEnabled = !show;
            this.newPasswordTextBox.IsEnabled = !show;
            this.forgetPasswordBtn.IsEnabled = !show;

            if (show)
            {
                btnSave.Content = new CircularProgressBar();
            }
            else
            {
                if (_isforgetPassword)
                {
                    btnSave.SetResourceReference(ContentControl.ContentProperty, "STRING_Ok");
                }
                else
                {
                    btnSave.SetResourceReference(ContentControl.ContentProperty, "STRING_Save");
                }
            }
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            EnableSaveButton();
        }

        /// <summary>
        /// Switches layouts by toggling the panels, title, save label and reset link. The border
        /// changes between 434 and 344 pixels to fit the extra phone and code rows; 344 matches the
        /// markup's height. Both branches refill the phone box with the client's userId.
        /// </summary>
        private void UpdateUI(bool isforgetPassword)
        {
            this._isforgetPassword = isforgetPassword;
            if (isforgetPassword)
            {
                mainBorder.Height = 434;
                resetPasswordStackPanel.Visibility = Visibility.Visible;
                backBtn.Visibility = Visibility.Visible;
                CaptionTextblock.SetResourceReference(TextBlock.TextProperty, "STRING_ResetPasswordByPhoneNumber");
                btnSave.SetResourceReference(ContentControl.ContentProperty, "STRING_Ok");
                phoneNumberTextBox.Text = JCManager.Shared().Client.userId;
                changePasswordGrid.Visibility = Visibility.Collapsed;
                forgetPasswordBtn.Visibility = Visibility.Collapsed;
            }
            else
            {
                mainBorder.Height = 344;
                resetPasswordStackPanel.Visibility = Visibility.Collapsed;
                backBtn.Visibility = Visibility.Collapsed;
                CaptionTextblock.SetResourceReference(TextBlock.TextProperty, "STRING_ChangePassword");
                btnSave.SetResourceReference(ContentControl.ContentProperty, "STRING_Save");
                phoneNumberTextBox.Text = JCManager.Shared().Client.userId;
                changePasswordGrid.Visibility = Visibility.Visible;
                forgetPasswordBtn.Visibility = Visibility.Visible;
            }
            InvalidateVisual();
        }

        /// <summary>
        /// Keeps the clicked button for the spinner and countdown, then requests a reset code for
        /// the phone number in the box, with this window as owner.
        /// </summary>
        private void sendAuthCodeBtn_Click(object sender, RoutedEventArgs e)
        {
            this.sendBtn = (Button)sender;
            JCAccountManager.Shared.RequestAuthCodeEvent += RequestAuthCode;
            this._requestAuthCodeOperationId = JCAccountManager.Shared.SendAuthCode(
                JCRequestAuthCodeType.ResetPassword,
                JCAccountType.Phone,
                phoneNumberTextBox.Text,
                null,
                null,
                Window.GetWindow(this)
                );
            if (_requestAuthCodeOperationId != -1)
            {
                this.ShowSendCodeLoading(true);
            }
            else
            {
                JCAccountManager.Shared.RequestAuthCodeEvent -= RequestAuthCode;
            }
        }

        /// <summary>
        /// Clears the spinner if it is still shown, then starts the countdown or reports the
        /// failure, and detaches itself.
        /// </summary>
        private void RequestAuthCode(int operationId, bool isSucceed, JCAccountReason reason)
        {
            if (operationId != _requestAuthCodeOperationId)
            {
                return;
            }
            if (this._isSendCodeLoading)
            {
                this.ShowSendCodeLoading(false);
            }
            this.ShowTimeRemainingAndSendCodeResult(isSucceed, reason);
            JCAccountManager.Shared.RequestAuthCodeEvent -= this.RequestAuthCode;
        }

        private void ShowSendCodeLoading(bool show)
        {
            this._isSendCodeLoading = show;

            if (show)
            {
                this.sendBtn.Content = new CircularProgressBar();
            }
            else
            {
                this.sendBtn.SetResourceReference(ContentControl.ContentProperty, "STRING_SendCodeAgain");
            }
        }

        /// <summary>
        /// On success the label starts at 60(s), and the one-second timer is created once and
        /// reused for later sends; the button stays disabled until the countdown ends. On failure
        /// the countdown is reset, the button is re-enabled and the reason is shown.
        /// </summary>
        private void ShowTimeRemainingAndSendCodeResult(bool isSucceed, JCAccountReason reason)
        {
            if (isSucceed)
            {
                if (this.sendBtn.IsEnabled)
                {
                    this.sendBtn.Content = "60(s)";
                }
                if (_sendCodeTimer == null)
                {
                    _sendCodeTimer = new System.Windows.Threading.DispatcherTimer();
                    this._sendCodeTimer.Interval = new TimeSpan(0, 0, 1);
                    this._sendCodeTimer.Tick += new EventHandler(this.SendCodeTimer_Tick);
                }
                this._sendCodeTimer.Start();

                this.sendBtn.IsEnabled = false;
            }
            else
            {
                if (_sendCodeTimer != null)
                {
                    this._sendCodeTimer.Stop();
                }
                this._time = 0;
                this.sendBtn.SetResourceReference(ContentControl.ContentProperty, "STRING_SendCodeAgain");
                this.sendBtn.IsEnabled = true;

                JMMessageBox.Show(Window.GetWindow(this), Strings.SendCodeFailed + "\n" + FailReasonToString(reason), null, MessageBoxButton.OK, Strings.OK);
            }
        }

        /// <summary>
        /// Counts down from the 60(s) set at send. Tick 1 shows 59(s) with _time 0, and tick 59
        /// shows 1(s) and leaves _time at 59. Tick 60 stops the timer, resets _time to 0 and
        /// restores the enabled resend button, about sixty seconds after sending.
        /// </summary>
        private void SendCodeTimer_Tick(object sender, System.EventArgs e)
        {
            if (this._time < 59)
            {
                this.sendBtn.Content = (59 - this._time).ToString() + "(s)";
                this._time++;
            }
            else
            {
                this._sendCodeTimer.Stop();
                this._time = 0;
                this.sendBtn.SetResourceReference(ContentControl.ContentProperty, "STRING_SendCodeAgain");
                this.sendBtn.IsEnabled = true;
            }
        }

        /// <summary>
        /// Maps a failure reason to display text, and unlisted reasons give null. ServerError is
        /// shown with the TooManyTimes text.
        /// </summary>
        private string FailReasonToString(JCAccountReason reason)
        {
            string s = null;
            switch (reason)
            {
                case JCAccountReason.ExistPhone:
                    s = Strings.AccountExist;
                    break;
                case JCAccountReason.NotExistPhone:
                    s = Strings.AccountNotExist;
                    break;
                case JCAccountReason.ErrorAuthCode:
                    s = Strings.AuthCodeError;
                    break;
                case JCAccountReason.ExpireAuthCode:
                    s = Strings.AuthCodeExpired;
                    break;
                case JCAccountReason.ErrorOldPassword:
                    s = Strings.OldPasswordError;
                    break;
                case JCAccountReason.ServerError:
                    s = Strings.TooManyTimes;
                    break;
                case JCAccountReason.UnkownReason:
                    s = Strings.UnkownReason;
                    break;
                default:
                    break;
            }
            return s;
        }

        /// <summary>
        /// Same mapping as FailReasonToString, except that ErrorOldPassword uses the PassowrdError
        /// text. It is used for failures of the code-based fetch, where no old password was typed.
        /// </summary>
        private string FailJCAccountReasonToString(JCAccountReason reason)
        {
            string s = null;
            switch (reason)
            {
                case JCAccountReason.ExistPhone:
                    s = Strings.AccountExist;
                    break;
                case JCAccountReason.NotExistPhone:
                    s = Strings.AccountNotExist;
                    break;
                case JCAccountReason.ErrorAuthCode:
                    s = Strings.AuthCodeError;
                    break;
                case JCAccountReason.ExpireAuthCode:
                    s = Strings.AuthCodeExpired;
                    break;
                case JCAccountReason.ErrorOldPassword:
                    s = Strings.PassowrdError;
                    break;
                case JCAccountReason.ServerError:
                    s = Strings.TooManyTimes;
                    break;
                case JCAccountReason.UnkownReason:
                    s = Strings.UnkownReason;
                    break;
                default:
                    break;
            }
            return s;
        }
    }
}
