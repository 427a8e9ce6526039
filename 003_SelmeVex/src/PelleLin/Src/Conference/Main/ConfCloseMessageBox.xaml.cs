/*
 * Shows either a host or a participant set of buttons, records which button was pressed in a
 * field, and reports that choice through a callback when the window closes. Each click handler
 * stores its choice and then calls Close, and OnClosing passes the stored value to ButtonAction.
 * The caller picks the constructor by role and sets ButtonAction before showing the dialog.
 */
using MahApps.Metro.Controls;
using System;
using System.Windows;
using System.Windows.Controls;


namespace PelleLin.Src.Conference.Main
{
    /// <summary>
    /// Interaction logic for ConfCloseMessageBox.xaml
    /// </summary>
    public partial class ConfCloseMessageBox : MetroWindow
    {

        public enum ButtonType
        {
            Stop = 0,
            Leave,
            Cancel
        }

        public Action<ButtonType> ButtonAction;

        /// <summary>
        /// Starts as Cancel, so closing the window without pressing a button, such as with the
        /// title-bar close, reports Cancel.
        /// </summary>
        private ButtonType _buttonType = ButtonType.Cancel;

        public ConfCloseMessageBox()
        {
            InitializeComponent();

            Icon = SelmeVex.AppDefine.AppIcon;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;

            WindowCloseButtonStyle = (Style)Resources["StyleBtnWindowClose"];
        }

        public ConfCloseMessageBox(bool isHost)
        {
            InitializeComponent();

            // Only one button panel is left visible, and the description text is chosen to match
            // it.
            if (isHost)
            {
                spHost.Visibility = Visibility.Visible;
                spPart.Visibility = Visibility.Collapsed;

                tbInfo.Text = SelmeVex.Strings.LeaveOrEndMeetingDescription;
            }
            else
            {
                spHost.Visibility = Visibility.Collapsed;
                spPart.Visibility = Visibility.Visible;

                tbInfo.Text = SelmeVex.Strings.LeaveMeetingDescription;
            }

            WindowCloseButtonStyle = (Style)Resources["StyleBtnWindowClose"];
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The callback runs before base.OnClosing raises the Closing event, so it has already
            // fired whatever Closing handlers decide. If the field is null, no one is told.
            if (ButtonAction != null)
                ButtonAction(_buttonType);

            base.OnClosing(e);
        }

        /// <summary>
        /// Centers on the owner when one is given, or on the screen otherwise. The inner ShowDialog
        /// blocks until the window closes, and by then ButtonAction has already run.
        /// </summary>
        public void ShowDialog(Window owner)
        {
            Owner = owner;

            if (owner != null)
            {
                WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            else
            {
                WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            }

            ShowDialog();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            _buttonType = ButtonType.Cancel;
            Close();
        }

        private void btnStopConf_Click(object sender, RoutedEventArgs e)
        {
            _buttonType = ButtonType.Stop;
            Close();
        }

        private void btnLeave_Click(object sender, RoutedEventArgs e)
        {
            _buttonType = ButtonType.Leave;
            Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            _buttonType = ButtonType.Cancel;
            Close();
        }
    }
}
