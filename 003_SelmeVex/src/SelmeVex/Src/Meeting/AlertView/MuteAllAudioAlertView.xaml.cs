using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace SelmeVex.Src.Meeting.AlertView
{
    /// <summary>
    /// 主持人全体静音前的确认框：可选“允许参会者自行解除静音”“参会者加入时静音”，
    /// 确定后通过 MuteAllAudio 传出选项，键为选项文字
    /// </summary>
    public partial class MuteAllAudioAlertView : Window
    {
        public event Action<AlertType, Dictionary<string, bool>> MuteAllAudio;

        public MuteAllAudioAlertView()
        {
            InitializeComponent();
            cbxFirst.Content = Strings.Get("STRING_AllowParticipantsToUnmute");
            cbxFirst.IsChecked = true;
            cbxSecond.Content = Strings.Get("STRING_MuteWhenParticipantsJoin");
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
            MuteAllAudio?.Invoke(AlertType.MuteAllAudio, dictionary);
        }
    }
}
