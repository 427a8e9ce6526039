/*
 * Shows the about dialog as a single instance. ShowSingle keeps at most one window in a static
 * field: it creates and shows the window on the first call, and on later calls only activates it.
 * The Closed handler clears that field. The constructor fills in the version and rights text from
 * AppDefine. Buttons open the legal, terms and privacy pages, drag the window, or start an update
 * check.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SelmeVex
{
    /// <summary>
    /// AboutWindow.xaml 的交互逻辑
    /// </summary>
    public partial class AboutWindow : Window
    {
        /// <summary>
        /// Shared by all callers and null while no about window is open, which is how ShowSingle
        /// decides to build a new one.
        /// </summary>
        private static AboutWindow _singleWindow;

        public static void ShowSingle()
        {
            if (_singleWindow == null)
            {
                _singleWindow = new AboutWindow();
                _singleWindow.Show();
            }
            else
            {
                _singleWindow.Activate();
            }
        }

        public AboutWindow()
        {
            InitializeComponent();
            btnVersion.Content = AppDefine.AppVersion;
            tbPowered.Text = AppDefine.AllRightReserved;

            // Without this reset, ShowSingle would keep pointing at the closed window and would
            // never open a fresh one.
            Closed += AboutWindow_Closed;
        }

        private void AboutWindow_Closed(object sender, EventArgs e)
        {
            _singleWindow = null;
        }

        private void Close_Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove needs the left button to be held down, so it is called from the
            // MouseLeftButtonDown handler.
            DragMove();
        }

        private void btnLegal_Click(object sender, RoutedEventArgs e)
        {
            // Passes the address to the shell, which opens it in the default handler.
            System.Diagnostics.Process.Start(AppDefine.UrlLegal);
        }

        private void btnTerms_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start(AppDefine.UrlTerms);
        }

        private void btnPrivacy_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start(AppDefine.UrlPrivacy);
        }

        private void btnVersion_Click(object sender, RoutedEventArgs e)
        {

        }

        private void btnCheckUpdate_Click(object sender, RoutedEventArgs e)
        {
            Utils.AppVersionHelper.Check();
        }
    }
}
