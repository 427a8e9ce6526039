using System;
using System.Windows;

namespace SelmeVex.Src.CustomControls
{
    /// <summary>
    /// 输入框弹窗：即 JMMessageBox 的输入布局（JMMessageBox.ShowInputTextBox 同一窗口），
    /// 另支持密码输入、占位提示、错误提示，以及不阻塞的用法（GetInputWindow + BtnClick）。
    /// </summary>
    public class InputMessageWindow : JMMessageBox
    {
        /// <summary>
        /// 确定时传出输入内容，取消或关闭时传出 Strings.Cancel
        /// </summary>
        public event Action<string> BtnClick;

        private bool _isPassword;

        private string InputText
        {
            get { return _isPassword ? PasswordBox.Password : TextBox.Text; }
        }

        /// <summary>
        /// 模态显示，确定时返回输入内容，否则返回 null
        /// </summary>
        public static string ShowDialog(Window owner, string title, string text, MessageBoxButton button, string okTitle)
        {
            return ShowDialog(owner, title, text, button, okTitle, false, null);
        }

        public static string ShowDialog(Window owner, string title, string text, MessageBoxButton button, string okTitle, bool isPassword, string placeholder)
        {
            InputMessageWindow box = GetInputWindow(owner, title, text, button, okTitle, isPassword);
            box.PlaceholderText.Text = placeholder;
            box.UpdateInputState();
            string result = null;
            box.OKorCancelButtonAction += ok =>
            {
                if (ok)
                {
                    result = box.InputText;
                }
            };
            box.ShowDialog();
            return result;
        }

        /// <summary>
        /// 创建（不显示）输入窗口，结果通过 BtnClick 返回；窗口点击按钮后关闭
        /// </summary>
        public static InputMessageWindow GetInputWindow(Window owner, string title, string text, MessageBoxButton button, string okTitle, bool isPassword)
        {
            InputMessageWindow box = new InputMessageWindow();
            SetInputLayout(box, owner, title, text, button, okTitle);
            box._isPassword = isPassword;
            if (isPassword)
            {
                box.TextBox.Visibility = Visibility.Collapsed;
                box.PasswordBox.Visibility = Visibility.Visible;
                box.PasswordBox.Password = text ?? "";
            }
            box.TextBox.TextChanged += (s, e) => box.UpdateInputState();
            box.PasswordBox.PasswordChanged += (s, e) => box.UpdateInputState();
            box.OKorCancelButtonAction = ok =>
            {
                box.BtnClick?.Invoke(ok ? box.InputText : Strings.Cancel);
            };
            box.UpdateInputState();
            box.Loaded += (s, e) =>
            {
                if (isPassword)
                {
                    box.PasswordBox.Focus();
                }
                else
                {
                    box.TextBox.Focus();
                    box.TextBox.SelectAll();
                }
            };
            return box;
        }

        /// <summary>
        /// 在输入框下显示错误提示（语言字典的键）
        /// </summary>
        public void ShowInCorrectMessage(string resourceKey)
        {
            ErrorText.SetResourceReference(System.Windows.Controls.TextBlock.TextProperty, resourceKey);
            ErrorText.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 输入为空时显示占位提示并禁用确定
        /// </summary>
        private void UpdateInputState()
        {
            bool empty = string.IsNullOrEmpty(InputText);
            PlaceholderText.Visibility = empty && !string.IsNullOrEmpty(PlaceholderText.Text) ? Visibility.Visible : Visibility.Collapsed;
            btnOk.IsEnabled = !empty;
        }
    }
}
