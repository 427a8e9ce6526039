/*
 * Collects a password in a dialog and passes it to the caller through ButtonClickAction, showing a
 * spinner on OK until the caller calls StopLoading. While loading, OK and Cancel clicks are
 * ignored and the password box is locked.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SelmeVex.Src.CustomControls;

namespace SelmeVex.Src.Login
{

    public partial class SetPasswordWindow
    {
        public SetPasswordWindow()
        {
            InitializeComponent();
        }


        public Action<string> CustomButtonAction;
        public delegate void ButtonClick(bool isOkButton, string message);

        /// <summary>
        /// 按键点击
        /// </summary>
        public event ButtonClick ButtonClickAction;

        /// <summary>
        /// Set only by ShowLoading; stops repeated submissions while the caller is busy.
        /// </summary>
        private bool _showLoading;

        private void btnCustom_Click(object sender, RoutedEventArgs e)
        {
            CustomButtonAction?.Invoke((string)btnCustom.Content);
            Close();
        }

        private void ShowLoading(bool show)
        {
            _showLoading = show;
            btnCancel.IsEnabled = !show;
            PasswordTextBox.IsEnabled = !show;
            if (show)
            {
                btnOk.Content = new CircularProgressBar();
                return;
            }
            // Restoring the caption as a resource reference keeps it following resource changes.
            btnOk.SetResourceReference(ContentProperty, "STRING_Ok");
        }

        public void StopLoading()
        {
            ShowLoading(false);
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            if (_showLoading)
            {
                return;
            }

            ShowLoading(true);
            // The window stays locked; the handler must call StopLoading to re-enable it.
            ButtonClickAction?.Invoke(true, PasswordTextBox.Password);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (_showLoading)
            {
                return;
            }
            // Cancel reports false with a null password but leaves the window open.
            ButtonClickAction?.Invoke(false, null);
        }

        private void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Allows 4 to 16 characters: 3 disables OK, 16 enables it, 17 disables it.
            btnOk.IsEnabled = PasswordTextBox.Text.Length >= 4 && (PasswordTextBox.Text.Length <= 16);
        }
    }
}
