/*
 * Lets the user pick the recording folder through a two-entry combo box, where the first entry is
 * the current folder and the second opens a chooser. Picking the second entry shows a folder
 * dialog and writes an accepted path into both the first entry and the shared RecordDir setting.
 * It then reselects the first entry. The open button launches the first entry's path.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using SelmeVex.Src.CustomControls;
using System.Diagnostics;

namespace SelmeVex.Src.Settings
{
  /// <summary>
  /// RecordSetting.xaml 的交互逻辑
  /// </summary>
  public partial class RecordSetting : System.Windows.Controls.UserControl
    {
        ObservableCollection<string> recordPathItems;
        public RecordSetting()
        {
            InitializeComponent();
            recordPathItems = new ObservableCollection<string>() { 
              JMSetting.Shard().RecordDir,

              Strings.ChooseNewPath
            };
            recordPathComboBox.ItemsSource = recordPathItems;
            recordPathComboBox.SelectedIndex = 0;

            // Attached after the initial selection, so setup does not open the dialog.
            recordPathComboBox.SelectionChanged += recordPath_SelectionChanged;
        }

        void recordPath_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (recordPathComboBox.SelectedIndex == 1)
            {
                FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
                // Any result other than Cancel is taken as a chosen folder.
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                {
                    recordPathItems[0] = dialog.SelectedPath.Trim();
                    JMSetting.Shard().RecordDir = dialog.SelectedPath.Trim();
                }
                // Reselecting index 0 fires this handler again, which does nothing for that index.
                recordPathComboBox.SelectedIndex = 0;
            }
        }

        private void openFileBtn_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(recordPathItems[0]);
        }
    }
}
