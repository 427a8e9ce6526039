/*
 * Shows user notices on the UI thread. Successes go to MessageWindow with a fixed icon; failures
 * and errors go through Show to JMMessageBox with an OK button. The many named helpers only choose
 * a localized string from Strings and pass it on.
 */
using SelmeVex.Src.CustomControls;
using System.Windows;

namespace SelmeVex.Utils
{
    /// <summary>
    /// 常用提示：成功用 MessageWindow 浮层提示，失败/错误用 JMMessageBox 弹框
    /// </summary>
    static class MyMessageBox
    {
        private const string SuccessIcon = "pack://application:,,,/Res/MeetingIcon/success-56.png";

        public static void Show(string caption, string message)
        {
            OnUI(() => JMMessageBox.Show(null, message, caption, MessageBoxButton.OK, Strings.OK));
        }

        public static void ShowSuccess(string message)
        {
            // Goes through OnUI like Show, so a success notice raised from a worker thread is also
            // marshalled.
            OnUI(() => MessageWindow.Show(SuccessIcon, message, 2, 0));
        }

        public static void ShowFail(string message)
        {
            // Takes the same path as ShowError: Show with a null caption.
            Show(null, message);
        }

        public static void ShowError(string message)
        {
            Show(null, message);
        }

        public static void ShowOtherFail(int code)
        {
            // The code is inserted into the localized format with string.Format.
            ShowFail(string.Format(Strings.ErrorCodeFormat, code));
        }

        public static void ShowNotImplementation()
        {
            ShowFail(Strings.NotImplementation);
        }

        public static void ShowCallFail()
        {
            ShowFail(Strings.UnkownReason);
        }

        public static void ShowEmailFormatError()
        {
            ShowError(Strings.IncorrectAccount);
        }

        public static void ShowLoginAuthFail()
        {
            ShowFail(Strings.IncorrectAccountOrPassword);
        }

        public static void ShowLoginNetworkFail()
        {
            ShowFail(Strings.NoConnection);
        }

        public static void ShowLoginPasswordError()
        {
            ShowError(Strings.PassowrdError);
        }

        public static void ShowSendVerificationCodeFail()
        {
            ShowFail(Strings.SendCodeFailed);
        }

        public static void ShowSendVerificationCodeTooManyTimes()
        {
            ShowFail(Strings.TooManyTimes);
        }

        public static void ShowServerAddressError()
        {
            // Unlike the other helpers, this one looks up its text by key at runtime through
            // Strings.Get instead of a named property.
            ShowError(Strings.Get("STRING_InvalidServerAddress"));
        }

        public static void ShowVerificationCodeError()
        {
            ShowError(Strings.AuthCodeError);
        }

        public static void ShowVerificationCodeFail()
        {
            ShowFail(Strings.AuthCodeExpired);
        }

        /// <summary>
        /// 回调可能来自非UI线程，统一切到UI线程弹出
        /// </summary>
        private static void OnUI(System.Action action)
        {
            // Requires a running WPF Application; the popup is always tied to the application's
            // main dispatcher, not the caller's.
            var dispatcher = Application.Current.Dispatcher;
            // On the UI thread the action runs synchronously, so the box is shown before the call
            // returns. From any other thread, BeginInvoke queues it and returns at once, so a
            // worker thread never waits for the box to close.
            if (dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                dispatcher.BeginInvoke(action);
            }
        }
    }
}
