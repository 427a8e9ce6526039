/*
 * A modal confirmation window that shows a message and returns the user's choice as a
 * MessageBoxResult. The static Show overloads and the meeting helpers each build a fresh instance,
 * set its text and button labels, center it on the owner or on the screen, and block in
 * ShowDialog. Button handlers report the choice in one of two ways. They set DialogResult, which
 * closes the dialog and feeds the result mapping, or, when CustomButtonAction is set, they pass
 * the clicked button's label to that callback and close. An optional countdown on the OK button
 * closes the dialog as if OK had been pressed.
 */
using SelmeVex;
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;


namespace PelleLin.Src.CustomControls
{
    /// <summary>
    /// JMMessageBox.xaml 的交互逻辑
    /// </summary>
    public partial class JMMessageBox : Window
    {
        /// <summary>
        /// Defaults to an empty string, so a window whose message is never set shows no text.
        /// </summary>
        public static readonly DependencyProperty MessageProperty =
            DependencyProperty.Register("Message", typeof(string), typeof(JCMessageBox), new PropertyMetadata(""));

        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }
        /// <summary>
        /// 添加自定义按钮及处理函数
        /// </summary>
        public Action<string> CustomButtonAction;
        /// <summary>
        /// Created only by SetDelay and null otherwise, which is why OnClosing checks it before
        /// stopping.
        /// </summary>
        DispatcherTimer _delayTimer;
        /// <summary>
        /// Seconds left in the countdown, lowered by one on each tick.
        /// </summary>
        int _delay;
        public JMMessageBox()
        {
            InitializeComponent();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Stops the countdown so no tick runs once the window is closing, whether a button or
            // the user closed it.
            if(_delayTimer != null)
            {
                _delayTimer.Stop();
            }
            base.OnClosing(e);
        }

        #region

        /// <summary>
        /// 显示离开会议的对话框
        /// </summary>
        public static MessageBoxResult ShowLeaveMeeting(Window owner)
        {
            return Show(owner, Strings.LeaveMeetingDescription, null, MessageBoxButton.OKCancel, Strings.LeaveMeeting);
        }

        /// <summary>
        /// 显示离开会议的对话框
        /// </summary>
        public static void ShowLeaveAndEndMeeting(Window owner, Action<string> buttonAction)
        {
            // The choice is reported only through buttonAction, which receives the clicked
            // button's label, such as Strings.EndMeeting for the extra button; the dialog result
            // is not used.
            JMMessageBox jm = new JMMessageBox();
            jm.Width = 460;
            jm.CustomButtonAction = buttonAction;
            jm.Message = Strings.LeaveOrEndMeetingDescription;
            jm.btnOk.Content = Strings.LeaveMeeting;
            jm.btnCustom.Visibility = Visibility.Visible;
            jm.btnCustom.Content = Strings.EndMeeting;
            if (owner != null)
            {
                jm.Owner = owner;
                jm.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            else
            {
                jm.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
            jm.ShowDialog();
        }

        public static MessageBoxResult Show(Window owner, string messageBoxText)
        {
            return Show(owner, messageBoxText, null, MessageBoxButton.OKCancel, null);
        }

        public static MessageBoxResult Show(Window owner, string messageBoxText, string caption, MessageBoxButton button, string buttonTitle)
        {
            JMMessageBox jm = new JMMessageBox();
            jm.Message = messageBoxText;
            // A null or empty title keeps the OK button's existing label.
            if (!string.IsNullOrEmpty(buttonTitle))
            {
                jm.btnOk.Content = buttonTitle;
            }
            if (owner != null)
            {
                jm.Owner = owner;
                jm.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            else
            {
                jm.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }

            // Only the OK choice changes the buttons, hiding Cancel; Hidden still reserves its
            // space. Every other choice leaves both buttons visible.
            switch (button)
            {
                case MessageBoxButton.OK:
                    jm.btnCancel.Visibility = Visibility.Hidden;
                    break;
                case MessageBoxButton.OKCancel:
                    break;
                case MessageBoxButton.YesNoCancel:
                    break;
                case MessageBoxButton.YesNo:
                    break;
                default:
                    break;
            }

            var result = jm.ShowDialog();
            // For OKCancel, true maps to OK, false to Cancel and null to None. Every other choice,
            // YesNo and YesNoCancel included, gives OK for true and None otherwise.
            switch (button)
            {
                case MessageBoxButton.OKCancel:
                    if (result==true)
                    {
                        return MessageBoxResult.OK;
                    }
                    else if (result==false)
                    {
                        return MessageBoxResult.Cancel;
                    }
                    else
                    {
                        return MessageBoxResult.None;
                    }
                case MessageBoxButton.OK:
                default:
                    if (result == true)
                    {
                        return MessageBoxResult.OK;
                    }
                    else
                    {
                        return MessageBoxResult.None;
                    }
                
            }
        }

        #endregion
        public static MessageBoxResult Show(Window owner, string messageBoxText, string caption,int delay)
        {          
            JMMessageBox jm = new JMMessageBox();
            jm.Message = messageBoxText;
            if (owner != null)
            {
                jm.Owner = owner;
                jm.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            else
            {
                jm.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }

            // A zero or negative delay leaves the OK button without a countdown.
            if (delay > 0)
                jm.SetDelay(delay);

            // Only OK is offered, so the result is either OK or None.
            jm.btnCancel.Visibility = Visibility.Hidden;

            var result = jm.ShowDialog();
            if (result == true)
            {
                return MessageBoxResult.OK;
            }
            else
            { 
                return MessageBoxResult.None;
            }
        
        }
        /// <summary>
        /// Counts down on the OK label once a second. With a delay of 3, the label reads OK (3),
        /// then OK (2), then OK (1). On the third tick the count reaches 0, the timer stops and
        /// setting DialogResult to true closes the dialog, which the caller reports as OK.
        /// </summary>
        private void SetDelay(int delay)
        {
            if (delay > 0)
            {
                _delay = delay;
                btnOk.Content = string.Format("{0} ({1})", Strings.OK, _delay);
                _delayTimer = new DispatcherTimer();
                _delayTimer.Interval = TimeSpan.FromSeconds(1);
                _delayTimer.Tick += (s, ee) => {
                    _delay--;
                    if (_delay > 0)
                    {
                        btnOk.Content = string.Format("{0} ({1})", Strings.OK, _delay);
                    }
                    else {
                        _delayTimer.Stop();
                        DialogResult = true;
                    }
                };

                _delayTimer.Start();
            }
        }
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // When a callback is set, it receives the button's label and the window closes without
            // this handler setting DialogResult.
            if (CustomButtonAction != null)
            {
                CustomButtonAction?.Invoke((string)btnOk.Content);
                Close();
            }
            else
            {
                DialogResult = true;
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (CustomButtonAction != null)
            {
                CustomButtonAction?.Invoke((string)btnCancel.Content);
                Close();
            }
            else
            {
                DialogResult = false;
            }
        }

        /// <summary>
        /// Made visible in ShowLeaveAndEndMeeting, which sets CustomButtonAction first. The window
        /// closes here whether or not a callback exists.
        /// </summary>
        private void btnCustom_Click(object sender, RoutedEventArgs e)
        {
            CustomButtonAction?.Invoke((string)btnCustom.Content);
            Close();
        }
    }
}
