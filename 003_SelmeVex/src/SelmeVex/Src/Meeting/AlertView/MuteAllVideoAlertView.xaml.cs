using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace SelmeVex.Src.Meeting.AlertView
{
    /// <summary>
    /// 主持人关闭全体视频前的确认框：可选“允许参会者自行开启视频”“参会者加入时关闭视频”，
    /// 确定后通过 MuteAllVideo 传出选项，键为选项文字
    /// </summary>
    public partial class MuteAllVideoAlertView : Window
    {
        public event Action<AlertType, Dictionary<string, bool>> MuteAllVideo;

        public MuteAllVideoAlertView()
        {
            InitializeComponent();
            cbxFirst.Content = Strings.Get("STRING_AllowParticipantsOpenCamera");
            cbxFirst.IsChecked = true;
            cbxSecond.Content = Strings.Get("STRING_CloseCameraWhenParticipantsJoin");
            cbxSecond.IsChecked = false;
        }

        /// <summary>
        /// 在窗口上模态显示
        /// </summary>
        public void ShowOnWindow(Window owner)
        {
            if (owner != null && owner.IsVisible)
            {
                Owner = owner;
            }
            else
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
            ShowDialog();
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {//支持拖动
            base.OnMouseLeftButtonDown(e);
            DragMove();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Dictionary<string, bool> dictionary = new Dictionary<string, bool>();
            dictionary[cbxFirst.Content as string] = cbxFirst.IsChecked == true;
            dictionary[cbxSecond.Content as string] = cbxSecond.IsChecked == true;
            Close();
            MuteAllVideo?.Invoke(AlertType.MuteAllVideo, dictionary);
        }
    }
}
