using System.Windows;
using System.Windows.Controls;

namespace SelmeVex.Src.CustomControls
{
    /// <summary>
    /// 录制中提示条：红点 + “视频/音频录制中”，可带停止按钮（StopBtn，由所在窗口决定是否显示）
    /// </summary>
    public partial class RecordingView : UserControl
    {
        public event RoutedEventHandler StopBtnClickEvent;

        public RecordingView()
        {
            InitializeComponent();
        }

        private void StopBtn_Click(object sender, RoutedEventArgs e)
        {
            StopBtnClickEvent?.Invoke(sender, e);
        }
    }
}
