/*
 * Feedback dialog: the user writes a problem description and sends it. Send stays disabled while
 * the text is empty. SendBtnClick gets the text (in a meeting it is wired to JMMeeting.UploadLog);
 * with no handler the text is uploaded as a plain log.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SelmeVex
{
    /// <summary>
    /// FeedbackWindow.xaml 的交互逻辑
    /// </summary>
    public partial class FeedbackWindow : Window
    {
        public event Action<string> SendBtnClick;

        public FeedbackWindow()
        {
            InitializeComponent();

            Icon = AppDefine.AppIcon;
            btnSend.Content = Properties.Resources.Send;
        }

        private void tbMessage_TextChanged(object sender, TextChangedEventArgs e)
        {
            btnSend.IsEnabled = !string.IsNullOrWhiteSpace(tbMessage.Text);
        }

        private void btnSend_Click(object sender, RoutedEventArgs e)
        {
            string message = tbMessage.Text;
            if (string.IsNullOrWhiteSpace(message))
            {
                return;
            }
            if (SendBtnClick != null)
            {
                SendBtnClick(message);
            }
            else
            {
                JCSDK.JCTool.JCLog.uploadLog(message);
            }
            Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
