/*
 * Mirrors the stored maximum resolution in a checkbox and writes it back only when the window is
 * closed with its X button.
 */
using System.Windows;
using System.Windows.Input;

namespace SelmeVex.Src.Meeting.UI
{
    /// <summary>
    /// Interaction logic for SettingWindow.xaml
    /// </summary>
    public partial class SettingWindow : Window
    {
        public SettingWindow()
        {
            InitializeComponent();
            // Any value but -1 checks the box.
            btn720p.IsChecked = JMMeetingManager.Shared.MaxResolution != -1;
        }
        private void Close_Button_Click(object sender, RoutedEventArgs e)
        {
            // XOR is true only when the box and the stored value disagree, so an unchanged setting
            // is not rewritten.
            if (btn720p.IsChecked.Value ^ (JMMeetingManager.Shared.MaxResolution != -1))
            {
                //预设变更
                JMMeetingManager.Shared.MaxResolution = btn720p.IsChecked.Value ? 1 : -1;
            }
            Close();
        }
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }
    }
}
