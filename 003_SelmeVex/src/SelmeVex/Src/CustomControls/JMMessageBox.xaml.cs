/*
 * Builds one dialog window and shows it in several forms: leave or end meeting, text input,
 * message with an optional auto-confirm countdown, or a modeless prompt. Each static factory sets
 * the message, caption, button labels and which buttons are visible, then sizes and places the box
 * over the owner before showing it. The factory also stores `_showmode`, which decides how the
 * button handlers finish. In a modal box a handler either sets `DialogResult`, which closes the
 * window and becomes the return value of `ShowDialog`, or passes the clicked button's label to
 * `CustomButtonAction`. In a modeless box it reports true or false through
 * `OKorCancelButtonAction` and then closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Input;
using System.Windows.Threading;

namespace SelmeVex.Src.CustomControls
{
    public partial class JMMessageBox : Window
    {
        /// <summary>
        /// These are minimum sizes passed to `SetMessageBoxLocationAndSize`, which only uses them
        /// when the owner is smaller or missing; `InputHeight` is the taller size for the
        /// text-input layout.
        /// </summary>
        public static int NormalHeight = 228;
        public static int NormalWidth = 464;
        public static int InputHeight = 268;
        /// <summary>
        /// Backing store for `Message`. Its default is an empty string rather than null.
        /// </summary>
        public static readonly DependencyProperty MessageProperty = DependencyProperty.Register("Message", typeof(string), typeof(JMMessageBox), new PropertyMetadata(""));
        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        public JMMessageBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays null unless `SetDelay` gets a positive delay. `_delay` holds the seconds left in
        /// the countdown.
        /// </summary>
        private DispatcherTimer _delayTimer = null;
        private int _delay;
        /// <summary>
        /// Stopping the timer here keeps a queued tick from setting `DialogResult` on a window that
        /// is already closing.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (_delayTimer != null)
            {
                _delayTimer.Stop();
            }
            base.OnClosing(e);
        }

        private enum ShowModes
        {
            Show,
            ShowDialog,
        }
        /// <summary>
        /// Until a factory assigns it, this holds `Show`, the enum's first value, so a box built
        /// without a factory behaves as modeless.
        /// </summary>
        private ShowModes _showmode;

        /// <summary>
        /// In modal mode this receives the clicked button's displayed label, so callers must tell
        /// buttons apart by that text; while it is set, `DialogResult` is never assigned.
        /// </summary>
        public Action<string> CustomButtonAction; //用于按钮点击
        /// <summary>
        /// Used only in modeless mode: true for OK, false for Cancel or the close button.
        /// </summary>
        public Action<bool> OKorCancelButtonAction;//用于其他窗口响应

        #region MessageBox
        /// <summary>
        /// Shows no caption and labels OK with the leave-meeting string, so the result is OK when
        /// the user leaves and Cancel when the user stays.
        /// </summary>
        public static MessageBoxResult ShowLeaveMeeting(Window owner)
        {
            return JMMessageBox.Show(owner, Strings.LeaveMeetingDescription, null, MessageBoxButton.OKCancel, Strings.LeaveMeeting);
        }

        /// <summary>
        /// Has three choices, OK as leave, Cancel and End, and returns nothing. The choice reaches
        /// `buttonAction` as the button's label. `SetResourceReference` ties the OK and End labels
        /// to resources, so they follow any later change of those resources.
        /// </summary>
        public static void ShowLeaveAndEndMeeting(Window owner, Action<string> buttonAction)
        {
            JMMessageBox box = new JMMessageBox();
            box.Width = 460;
            box.CustomButtonAction = buttonAction;
            box.Message = Strings.LeaveOrEndMeetingDescription;
            box.btnOk.SetResourceReference(Button.ContentProperty, "STRING_LeaveMeeting");
            box.btnCustom.Visibility = Visibility.Visible;
            box.btnCustom.SetResourceReference(Button.ContentProperty, "STRING_EndMeeting");
            box._showmode = ShowModes.ShowDialog;
            SetMessageBoxLocationAndSize(box, owner, NormalHeight, NormalWidth);
            box.ShowDialog();
        }

        /// <summary>
        /// Turns the message layout into an input layout: it hides the message and icon, spreads
        /// the text panel across both grid columns, and shows a text box filled with `oldvalue`. It
        /// returns the edited text only for `OKCancel` when the user confirms; every other outcome
        /// returns null, including `MessageBoxButton.OK`.
        /// </summary>
        public static string ShowInputTextBox(Window owner, string caption, string oldvalue, MessageBoxButton button, string buttonTitle)
        {
            JMMessageBox box = new JMMessageBox();
            SetInputLayout(box, owner, caption, oldvalue, button, buttonTitle);
            box._showmode = ShowModes.ShowDialog;
            // `CustomButtonAction` is null here, so OK sets `DialogResult` to true, while Cancel
            // and Close set it to false.
            bool? res = box.ShowDialog();
            switch (button)
            {
                case MessageBoxButton.OKCancel:
                    if (res == true)
                    {
                        return box.TextBox.Text;
                    }
                    break;
                case MessageBoxButton.OK:
                    break;
                case MessageBoxButton.YesNo:
                    break;
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// The input layout shared by `ShowInputTextBox` and `InputMessageWindow`.
        /// </summary>
        internal static void SetInputLayout(JMMessageBox box, Window owner, string caption, string oldvalue, MessageBoxButton button, string buttonTitle)
        {
            // For example, 268 − 40 gives a grid height of 228.
            box.mainGrid.Height = InputHeight - 40;
            box.mainGrid.RowDefinitions[0].Height = new System.Windows.GridLength(64);
            box.TitleBorder.BorderThickness = new Thickness(0, 0, 0, 1);
            box.MessageBlock.Visibility = Visibility.Collapsed;
            box.Icon.Visibility = Visibility.Collapsed;
            box.btnClose.Visibility = Visibility.Visible;
            box.CaptionTextblock.Text = caption;
            box.TextStackPanel.SetValue(Grid.ColumnProperty, 0);
            box.TextStackPanel.SetValue(Grid.ColumnSpanProperty, 2);
            box.TextStackPanel.Margin = new Thickness(24);
            box.TextBox.Text = oldvalue;
            box.TextBox.Visibility = Visibility.Visible;
            if (!string.IsNullOrEmpty(buttonTitle))
            {
                box.btnOk.Content = buttonTitle;
            }

            SetMessageBoxLocationAndSize(box, owner, InputHeight, NormalWidth);
            // Only `OK` changes the layout, by hiding Cancel; every other value keeps both OK and
            // Cancel.
            switch (button)
            {
                case MessageBoxButton.OK:
                    box.btnCancel.Visibility = Visibility.Collapsed;
                    break;
                case MessageBoxButton.OKCancel:
                    break;
                case (MessageBoxButton)6: // Win32 MB_CANCELTRYCONTINUE
                    break;
                case MessageBoxButton.YesNoCancel:
                    break;
                case MessageBoxButton.YesNo:
                    break;
                default:
                    break;
            }
        }

        //默认 取消为空
        public static MessageBoxResult Show(Window owner, string messageBoxText)
        {
            return JMMessageBox.Show(owner, messageBoxText, null, MessageBoxButton.OKCancel, null);
        }
        //默认 取消为空
        public static MessageBoxResult Show(Window owner, string messageBoxText, string caption, MessageBoxButton button, string OkbuttonTitle = null)
        {
            return JMMessageBox.Show(owner, messageBoxText, caption, button, null, OkbuttonTitle);
        }
        //不modual
        public static JMMessageBox ShowWithoutDialog(Window owner, string messageBoxText, string caption, MessageBoxButton button, string CancelbtnTitle, string OkbuttonTitle)
        {
            JMMessageBox box = new JMMessageBox();
            box.Message = messageBoxText;
            box.CaptionTextblock.Text = caption;
            box.BackgroundBorder.Visibility = Visibility.Collapsed;
            box.SizeToContent = SizeToContent.WidthAndHeight;
            box._showmode = ShowModes.Show;
            box.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            if (owner != null && owner.IsVisible)
            {
                box.Owner = owner;
            }
            // The window has no title bar to drag, so dragging the grid moves it. The button check
            // is needed because `DragMove` throws unless the left button is down.
            box.mainGrid.MouseLeftButtonDown += (sender, e) =>
            {
                if (Mouse.LeftButton == MouseButtonState.Pressed)
                {
                    box.DragMove();
                }
            };
            // Setting `Width` to NaN lets the Cancel button grow to fit a custom label longer than
            // its fixed default width; the padding adds space around the text.
            if (!string.IsNullOrEmpty(CancelbtnTitle))
            {
                box.btnCancel.Content = CancelbtnTitle;
                box.btnCancel.Width = double.NaN;
                box.btnCancel.Padding = new Thickness(10);
            }
            if (!string.IsNullOrEmpty(OkbuttonTitle))
            {
                box.btnOk.Content = OkbuttonTitle;
            }

            switch (button)
            {
                case MessageBoxButton.OK:
                    box.btnCancel.Visibility = Visibility.Collapsed;
                    break;
                case MessageBoxButton.OKCancel:
                    break;
                case (MessageBoxButton)6: // Win32 MB_CANCELTRYCONTINUE
                    break;
                case MessageBoxButton.YesNoCancel:
                    break;
                case MessageBoxButton.YesNo:
                    break;
                default:
                    break;
            }

            box.Show();
            return box;
        }
        //调节按钮标题尤其是 取消按钮的标题
        public static MessageBoxResult Show(Window owner, string messageBoxText, string caption, MessageBoxButton button, string CancelbtnTitle, string OkbuttonTitle)
        {
            JMMessageBox box = new JMMessageBox();
            box.Message = messageBoxText;
            box.CaptionTextblock.Text = caption;
            if (!string.IsNullOrEmpty(CancelbtnTitle))
            {
                box.btnCancel.Content = CancelbtnTitle;
                box.btnCancel.Width = double.NaN;
                box.btnCancel.Padding = new Thickness(10);

            }
            if (!string.IsNullOrEmpty(OkbuttonTitle))
            {
                box.btnOk.Content = OkbuttonTitle;
            }
            SetMessageBoxLocationAndSize(box, owner, NormalHeight, NormalWidth);
            switch (button)
            {
                case MessageBoxButton.OK:
                    box.btnCancel.Visibility = Visibility.Collapsed;
                    break;
                case MessageBoxButton.OKCancel:
                    break;
                case (MessageBoxButton)6: // Win32 MB_CANCELTRYCONTINUE
                    break;
                case MessageBoxButton.YesNoCancel:
                    break;
                case MessageBoxButton.YesNo:
                    break;
                default:
                    break;
            }
            box._showmode = ShowModes.ShowDialog;
            bool? res = box.ShowDialog();
            switch (button)
            {
                case MessageBoxButton.OKCancel:
                    if (res == true)
                    {
                        return MessageBoxResult.OK;
                    }
                    if (res == false)
                    {
                        return MessageBoxResult.Cancel;
                    }
                    return MessageBoxResult.None;
                case MessageBoxButton.OK:
                    break;
                case MessageBoxButton.YesNo:
                    break;
                default:
                    break;
            }
            if (res == true)
            {
                return MessageBoxResult.OK;
            }
            return MessageBoxResult.None;
        }
        //默认 取消为空
        public static MessageBoxResult Show(Window owner, string messageBoxText, string caption, int delay)
        {
            JMMessageBox box = new JMMessageBox();
            box.Message = messageBoxText;
            box.CaptionTextblock.Text = caption;

            SetMessageBoxLocationAndSize(box, owner, NormalHeight, NormalWidth);
            if (delay > 0)
            {
                box.SetDelay(delay);
            }
            box.btnCancel.Visibility = Visibility.Collapsed;
            box._showmode = ShowModes.ShowDialog;
            bool? res = box.ShowDialog();

            if (res == true)
            {
                return MessageBoxResult.OK;
            }
            return MessageBoxResult.None;
        }

        /// <summary>
        /// With a visible owner, the box becomes owned and grows to cover the owner, while
        /// `BackgroundBorder` is sized to the owner as an overlay. If the owner is smaller than the
        /// minimum, the box keeps the minimum size and shifts up or left by half the difference.
        /// Example: owner height 200, minimum 228 gives Height 228 and moves Top up by 14. Without
        /// a visible owner, the box gets the fixed size, stays on top and is centred on the screen.
        /// </summary>
        private static void SetMessageBoxLocationAndSize(JMMessageBox box, Window owner, int height, int width)
        {
            if (owner != null && owner.IsVisible)
            {
                box.Owner = owner;
                // A maximized owner is treated as filling the screen from the origin, so the box
                // starts at 0,0.
                if (owner.WindowState == WindowState.Maximized)
                {
                    box.Left = 0;
                    box.Top = 0;
                }
                else
                {
                    box.Left = owner.Left;
                    box.Top = owner.Top;
                }
                if (owner.ActualHeight >= height)
                {
                    box.Height = owner.ActualHeight; //使JMMessageBox 在owner之上       
                }
                else
                {
                    box.Height = height;
                    box.Top -= (height - owner.ActualHeight) / 2.0;
                }
                if (owner.ActualWidth >= width)
                {
                    box.Width = owner.ActualWidth;
                }
                else
                {
                    box.Width = width;
                    box.Left -= (width - owner.ActualWidth) / 2.0;
                }
                // The owner's `Effect` must be a `DropShadowEffect`, or the cast throws. The
                // border is inset by the blur on both sides; for example, width 800 with radius 10
                // gives 780.
                if (owner.Effect != null)
                {
                    var effect = (DropShadowEffect)owner.Effect;
                    box.BackgroundBorder.Height = owner.ActualHeight - 2 * effect.BlurRadius;
                    box.BackgroundBorder.Width = owner.ActualWidth - 2 * effect.BlurRadius;
                }
                else
                {
                    box.BackgroundBorder.Height = owner.ActualHeight;
                    box.BackgroundBorder.Width = owner.ActualWidth;
                }
            }
            else
            {
                box.BackgroundBorder.Visibility = Visibility.Collapsed;
                box.Height = height;
                box.Width = width;
                box.Topmost = true;
                box.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            }
        }
        #endregion

        #region private

        /// <summary>
        /// Counts down once per second on the OK label. Example: delay 3 shows "OK (3)", then 2,
        /// then 1, and the third tick sets `DialogResult` to true, so the box closes after about
        /// three seconds.
        /// </summary>
        void SetDelay(int delay)
        {
            if (delay > 0)
            {
                _delay = delay;
                btnOk.Content = string.Format("{0} ({1})", Strings.OK, _delay);
                _delayTimer = new DispatcherTimer();
                _delayTimer.Interval = TimeSpan.FromSeconds(1);
                _delayTimer.Tick += (s, ee) =>
                    {
                        _delay--;
                        if (_delay > 0)
                        {
                            btnOk.Content = string.Format("{0} ({1})", Strings.OK, _delay);
                        }
                        else
                        {
                            _delayTimer.Stop();
                            // Setting `DialogResult` closes a modal window. It only works because
                            // `Show` with a delay opens the box with `ShowDialog`.
                            this.DialogResult = true;
                        }
                    };
                _delayTimer.Start();
            }
        }

        /// <summary>
        /// In modal mode with a callback, the label is passed on and `DialogResult` stays unset.
        /// During a countdown that label includes the remaining seconds, such as "OK (2)".
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            if (_showmode == ShowModes.ShowDialog)
            {
                if (CustomButtonAction != null)
                {
                    CustomButtonAction((string)btnOk.Content);
                    this.Close();
                    return;
                }
                this.DialogResult = true;
            }
            else if (_showmode == ShowModes.Show)
            {
                if (OKorCancelButtonAction != null)
                {
                    OKorCancelButtonAction(true);
                }
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (_showmode == ShowModes.ShowDialog)
            {
                if (CustomButtonAction != null)
                {
                    CustomButtonAction((string)btnCancel.Content);
                    this.Close();
                    return;
                }
                this.DialogResult = false;
            }
            else if (_showmode == ShowModes.Show)
            {
                if (OKorCancelButtonAction != null)
                {
                    OKorCancelButtonAction(false);
                }
                this.Close();
            }
        }

        /// <summary>
        /// Closes in both modes whether or not a callback is set, and never assigns `DialogResult`.
        /// </summary>
        private void btnCustom_Click(object sender, RoutedEventArgs e)
        {
            if (CustomButtonAction != null)
            {
                CustomButtonAction((string)btnCustom.Content);
            }
            this.Close();

        }

        /// <summary>
        /// Mirrors Cancel, and even passes Cancel's label to the callback, so closing and
        /// cancelling cannot be told apart.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            if (_showmode == ShowModes.ShowDialog)
            {
                if (CustomButtonAction != null)
                {
                    CustomButtonAction((string)btnCancel.Content);
                    this.Close();
                    return;
                }
                this.DialogResult = false;
            }
            else if (_showmode == ShowModes.Show)
            {
                if (OKorCancelButtonAction != null)
                {
                    OKorCancelButtonAction(false);
                }
                this.Close();
            }
        }
        #endregion
    }
}
