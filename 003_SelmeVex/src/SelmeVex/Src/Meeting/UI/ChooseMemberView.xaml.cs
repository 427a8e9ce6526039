/*
 * Shows a modal list of the meeting members other than the local user, for picking a new host.
 * Confirm raises BtnClick with the chosen UserId and DisplayName and then closes; cancelling or
 * closing the window raises nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace SelmeVex.Src.Meeting.UI
{
    /// <summary>
    /// 主持人离开会议前选择新的主持人：列出除自己以外的成员，
    /// 确定后通过 BtnClick 传出所选成员的 UserId 和名字；取消则不回调
    /// </summary>
    public partial class ChooseMemberView : Window
    {
        public event Action<string, string> BtnClick;

        public ChooseMemberView(JMMeeting meeting)
        {
            InitializeComponent();
            List<MemberViewModel> list = new List<MemberViewModel>();
            if (meeting != null)
            {
                foreach (MemberViewModel m in meeting.MemberDataSource)
                {
                    if (!m.IsMyself)
                    {
                        list.Add(m);
                    }
                }
            }
            listBox.ItemsSource = list;
        }

        /// <summary>
        /// 在窗口上模态显示，关闭后返回
        /// </summary>
        public void ShowOnWindow(Window owner)
        {
            // A hidden owner is not used; the dialog is centred on screen instead.
            if (owner != null && owner.IsVisible)
            {
                Owner = owner;
            }
            else
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
            // Blocks until the dialog closes, so BtnClick handlers must be attached before this
            // call.
            ShowDialog();
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {//支持拖动
            base.OnMouseLeftButtonDown(e);
            DragMove();
        }

        private void listBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Keeps confirm disabled until a row is selected; btnOk_Click still checks for no
            // selection.
            btnOk.IsEnabled = listBox.SelectedItem != null;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            MemberViewModel model = listBox.SelectedItem as MemberViewModel;
            if (model == null)
            {
                return;
            }
            BtnClick?.Invoke(model.UserId, model.DisplayName);
            Close();
        }
    }
}
