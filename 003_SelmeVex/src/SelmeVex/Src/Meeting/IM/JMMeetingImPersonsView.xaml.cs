/*
 * Builds the chat target list for the meeting chat: a new "everyone" entry first, then, in
 * MemberDataSource order, each member whose IsMyself is false. Load also stores the callback that
 * a click on any row invokes, so clicks do nothing until Load has run.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SelmeVex.Src.Meeting.IM
{
    /// <summary>
    /// 选择聊天对象：“所有人”和除自己以外的会议成员，当前聊天对象为选中项
    /// </summary>
    public partial class JMMeetingImPersonsView : UserControl
    {
        private Action<MemberViewModel> _onSelected;

        public JMMeetingImPersonsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载可选的聊天对象
        /// </summary>
        /// <param name="meeting">会议</param>
        /// <param name="currentUserId">当前聊天对象的 UserId</param>
        /// <param name="onSelected">点击某个对象后的回调</param>
        public void Load(JMMeeting meeting, string currentUserId, Action<MemberViewModel> onSelected)
        {
            _onSelected = onSelected;
            List<MemberViewModel> list = new List<MemberViewModel>();
            list.Add(MemberViewModel.GetEveryoneModel());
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
            // Matched by UserId, not by reference, because the everyone entry is a new object on
            // each Load; EveryoneUserId still matches it. No match leaves nothing selected.
            listBox.SelectedItem = list.Find(m => m.UserId == currentUserId);
        }

        private void listBox_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Elements inside an item template inherit the row's DataContext, while a click on
            // empty space yields no MemberViewModel and is ignored. The preview mouse-up fires
            // even on the already selected row, so picking the current target again still runs the
            // callback.
            MemberViewModel model = (e.OriginalSource as FrameworkElement)?.DataContext as MemberViewModel;
            if (model != null)
            {
                _onSelected?.Invoke(model);
            }
        }
    }
}
