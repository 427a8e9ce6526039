/*
 * A confirmation dialog with a title and two check boxes, shared by an audio and a video variant
 * that differ only in their alert type and resource keys. The constructor sets the texts and
 * checks the first box while leaving the second unchecked. OK reads both boxes into a dictionary,
 * closes the window and then raises Confirmed with the alert type. Cancel only closes, so no event
 * is raised. Callers subscribe through each subclass's public event, which forwards to the
 * protected Confirmed.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SelmeVex.Src.Meeting.AlertView
{
    /// <summary>
    /// 主持人全体静音（或关闭全体视频）前的确认框：两个选项，确定后通过 Confirmed 传出选项，键为选项文字
    /// </summary>
    public partial class MuteAllAlertView : Window
    {
        private readonly AlertType _type;

        protected event Action<AlertType, Dictionary<string, bool>> Confirmed;

        protected MuteAllAlertView(AlertType type, string titleKey, string firstKey, string secondKey)
        {
            InitializeComponent();
            _type = type;
            // The title is bound as a resource reference, so it follows later changes to that
            // resource, while the check box texts are read once here and later serve as dictionary
            // keys.
            tbTitle.SetResourceReference(TextBlock.TextProperty, titleKey);
            cbxFirst.Content = Strings.Get(firstKey);
            cbxFirst.IsChecked = true;
            cbxSecond.Content = Strings.Get(secondKey);
            cbxSecond.IsChecked = false;
        }

        /// <summary>
        /// 在窗口上模态显示
        /// </summary>
        public void ShowOnWindow(Window owner)
        {
            // Only a visible owner is attached; without one the dialog is centred on the screen.
            if (owner != null && owner.IsVisible)
            {
                Owner = owner;
            }
            else
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
            // Blocks until OK or Cancel closes the window.
            ShowDialog();
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {//支持拖动
            base.OnMouseLeftButtonDown(e);
            // A left press that no child handles starts dragging the window.
            DragMove();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Dictionary<string, bool> dictionary = new Dictionary<string, bool>();
            // Keys are the localized check box texts, so a handler must look them up with the same
            // Strings.Get keys. If both texts were equal, the second line would overwrite the
            // first entry. A null IsChecked counts as false.
            dictionary[cbxFirst.Content as string] = cbxFirst.IsChecked == true;
            dictionary[cbxSecond.Content as string] = cbxSecond.IsChecked == true;
            // The window closes first, so the handlers run after the dialog is already closed.
            Close();
            Confirmed?.Invoke(_type, dictionary);
        }
    }

    /// <summary>
    /// 全体静音：可选“允许参会者自行解除静音”“参会者加入时静音”
    /// </summary>
    public class MuteAllAudioAlertView : MuteAllAlertView
    {
        public MuteAllAudioAlertView()
            : base(AlertType.MuteAllAudio, "STRING_MuteAllAudioAlertTitle", "STRING_AllowParticipantsToUnmute", "STRING_MuteWhenParticipantsJoin")
        {
        }

        /// <summary>
        /// Both add and remove go to the base Confirmed event, so only the audio alert exposes this
        /// name.
        /// </summary>
        public event Action<AlertType, Dictionary<string, bool>> MuteAllAudio
        {
            add { Confirmed += value; }
            remove { Confirmed -= value; }
        }
    }

    /// <summary>
    /// 关闭全体视频：可选“允许参会者自行开启视频”“参会者加入时关闭视频”
    /// </summary>
    public class MuteAllVideoAlertView : MuteAllAlertView
    {
        public MuteAllVideoAlertView()
            : base(AlertType.MuteAllVideo, "STRING_MuteAllVideoAlertTitle", "STRING_AllowParticipantsOpenCamera", "STRING_CloseCameraWhenParticipantsJoin")
        {
        }

        public event Action<AlertType, Dictionary<string, bool>> MuteAllVideo
        {
            add { Confirmed += value; }
            remove { Confirmed -= value; }
        }
    }
}
