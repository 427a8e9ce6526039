/*
 * Presents modal and modeless message dialogs through static factories. Each factory builds a
 * private instance, fills its message, caption, owner and placement, then hides or relabels
 * buttons before showing it. The modal variants turn the bool? dialog result into a
 * MessageBoxResult, while the confirm variant returns at once and closes itself. An optional
 * countdown timer belongs to the instance: it counts the OK button down each second and accepts
 * the dialog at zero, and closing the window always stops it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Threading;
using MahApps.Metro.Controls;
using Newtonsoft.Json.Linq;
using SelmeVex;

namespace PelleLin.Src.CustomControls
{
    public partial class JCMessageBox : MetroWindow
    {
        /// <summary>
        /// Created only when a countdown is requested and null otherwise, which is why OnClosing
        /// checks it before stopping.
        /// </summary>
        private DispatcherTimer _delayTimer;
        /// <summary>
        /// Seconds left in the countdown, shown beside the OK label and reduced by one on each
        /// tick.
        /// </summary>
        private int _delay = 0;

        /// <summary>
        /// Private so every instance comes from a Show factory, which sets the message, owner and
        /// buttons before the window appears.
        /// </summary>
        private JCMessageBox()
        {
            this.InitializeComponent();
            this.Icon = AppDefine.AppIcon;
            this.WindowCloseButtonStyle = (System.Windows.Style)this.Resources["StyleBtnWindowClose"];
        }

        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(JCMessageBox), new PropertyMetadata(""));
        /// <summary>
        /// Backs the Message property, which the XAML text block binds to through its ancestor
        /// window, so assigning Message updates the shown text.
        /// </summary>
        public static readonly DependencyProperty MessageProperty = DependencyProperty.Register("Message", typeof(string), typeof(JCMessageBox), new PropertyMetadata(""));

        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }
        
        public static MessageBoxResult Show(Window owner, string messageBoxText)
        {
            return Show(owner, messageBoxText, null);
        }

        public static MessageBoxResult Show(Window owner, string messageBoxText, string caption)
        {
            return Show(owner, messageBoxText, caption, MessageBoxButton.OK);
        }

        /// <summary>
        /// Always an OK-only box with a centred button. A positive delay adds an auto-accepting
        /// countdown, while zero or less shows a plain box that waits for the user.
        /// </summary>
        public static MessageBoxResult Show(Window owner, string messageBoxText, string caption, int delay)
        {
            JCMessageBox msg = new JCMessageBox();
            msg.Owner = owner;
            msg.Message = messageBoxText;
            msg.Title = caption;
            if (owner != null)
                msg.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            else
                msg.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;

            if (delay > 0)
            {
                msg.SetDelay(delay);
            }

            msg.btnCancel.Visibility = Visibility.Collapsed;
            msg.btnOk.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;

            // Clicking OK and an expired countdown both set DialogResult to true and give OK; any
            // other close gives None.
            if (msg.ShowDialog() == true)
                return MessageBoxResult.OK;
            else
                return MessageBoxResult.None;
        }

        /// <summary>
        /// Example: delay 3 shows "OK (3)", then "OK (2)" and "OK (1)" on the next two ticks. On
        /// the third tick _delay reaches 0, the timer stops and setting DialogResult to true closes
        /// the modal window.
        /// </summary>
        void SetDelay(int delay)
        {
            if (delay > 0)
            {
                _delay = delay;
                this.btnOk.Content = string.Format("{0} ({1})", Strings.OK, _delay);
                _delayTimer = new DispatcherTimer();
                _delayTimer.Interval = TimeSpan.FromSeconds(1);
                // DispatcherTimer raises Tick on the UI thread, so the handler can change the
                // button content and DialogResult directly.
                _delayTimer.Tick += (object s, EventArgs ee) =>
                {
                    _delay -= 1;
                    if (_delay > 0)
                    {
                        this.btnOk.Content = string.Format("{0} ({1})", Strings.OK, _delay);
                    }
                    else
                    {
                        // Stopped before accepting so no later tick tries to set DialogResult on
                        // the closing window.
                        _delayTimer.Stop();
                        this.DialogResult = true;
                    }
                };

                _delayTimer.Start();
            }
        }

        public static MessageBoxResult Show(Window owner, string messageBoxText, string caption, MessageBoxButton button)
        {
            JCMessageBox msg = new JCMessageBox();
            msg.Owner = owner;
            msg.Message = messageBoxText;
            msg.Title = caption;
            if (owner != null)
                msg.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            else
                msg.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;

            // Only OK hides Cancel. The other choices keep both OK and Cancel with their existing
            // labels, since no Yes or No buttons exist.
            switch (button)
            {
                case MessageBoxButton.OK:
                    msg.btnCancel.Visibility = Visibility.Collapsed;
                    break;
                case MessageBoxButton.OKCancel:
                    break;
                case MessageBoxButton.YesNo:
                    break;
                case MessageBoxButton.YesNoCancel:
                    break;
            }

            bool? result = msg.ShowDialog();
            // Only OKCancel reports a false result as Cancel. Every other choice, including YesNo,
            // maps false and null to None, and true is always reported as OK.
            switch (button)
            {
                case MessageBoxButton.OKCancel:
                    if (result == true)
                        return MessageBoxResult.OK;
                    else if (result == false)
                        return MessageBoxResult.Cancel;
                    else
                        return MessageBoxResult.None;
                default:
                    if (result == true)
                        return MessageBoxResult.OK;
                    else
                        return MessageBoxResult.None;
            }
        }
        /// <summary>
        /// Single-button variant whose OK button can carry custom text; a null or empty btnTitle
        /// keeps the default label.
        /// </summary>
        public static MessageBoxResult ShowPositive(Window owner, string messageBoxText, string caption, string btnTitle)
        {
            JCMessageBox msg = new JCMessageBox();
            msg.Owner = owner;
            msg.Message = messageBoxText;
            msg.Title = caption;
            if (owner != null)
                msg.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            else
                msg.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;

            msg.btnCancel.Visibility = Visibility.Collapsed;
            if (!String.IsNullOrEmpty(btnTitle))
            {
                msg.btnOk.Content = btnTitle;
            }
            msg.btnOk.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;

            if (msg.ShowDialog() == true)
                return MessageBoxResult.OK;
            else
                return MessageBoxResult.None;
        }
        /// <summary>
        /// Mirror of ShowPositive that keeps only the Cancel button, so the sole button sets
        /// DialogResult to false.
        /// </summary>
        public static MessageBoxResult ShowPassive(Window owner, string messageBoxText, string caption, string btnTitle)
        {
            JCMessageBox msg = new JCMessageBox();
            msg.Owner = owner;
            msg.Message = messageBoxText;
            msg.Title = caption;
            if (owner != null)
                msg.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            else
                msg.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;

            msg.btnOk.Visibility = Visibility.Collapsed;
            if (!String.IsNullOrEmpty(btnTitle))
            {
                msg.btnCancel.Content = btnTitle;
            }
            msg.btnCancel.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;

            if (msg.ShowDialog() == false)
                return MessageBoxResult.OK;
            else
                return MessageBoxResult.None;
        }
        /// <summary>
        /// Opens the box modelessly with only the Confirm button and returns immediately, so the
        /// caller receives no result.
        /// </summary>
        public static void ShowConfirm(Window owner, string messageBoxText, string caption)
        {
            JCMessageBox msg = new JCMessageBox();
            msg.Owner = owner;
            msg.Message = messageBoxText;
            msg.Title = caption;
            if (owner != null)
                msg.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            else
                msg.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;

            msg.btnOk.Visibility = Visibility.Collapsed;
            msg.btnCancel.Visibility = Visibility.Collapsed;
            msg.btnConfirm.Visibility = Visibility.Visible;
            msg.Show();
        }

        /// <summary>
        /// Stops any running countdown so no tick fires against a window that is closing or already
        /// closed.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (_delayTimer != null)
            {
                _delayTimer.Stop();
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// When a result is already set, it is replaced. A box with a visible Cancel treats closing
        /// as a decline, and an OK-only box treats it as acceptance; with no result set, the window
        /// simply closes.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            if (this.DialogResult != null)
            {
                if (btnCancel.Visibility == Visibility.Visible)
                {
                    this.DialogResult = false;
                }
                else
                {
                    this.DialogResult = true;
                }
            }
            else
            {
                this.Close();
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        /// <summary>
        /// Uses Close rather than DialogResult because ShowConfirm opens the window with Show, and
        /// WPF only accepts DialogResult on windows opened with ShowDialog.
        /// </summary>
        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }    
}
