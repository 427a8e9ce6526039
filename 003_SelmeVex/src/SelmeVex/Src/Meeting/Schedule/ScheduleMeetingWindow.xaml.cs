/*
 * Runs a single scheduling window that either shows a form for creating or editing a reserved
 * meeting or shows a saved meeting's details, switching between the two panels in place. The
 * static instance is created on first use and cleared when the window closes, so the three entry
 * points reuse any open window. Saving builds a reserve info from the form and passes it to
 * JMMeetingManager with SaveDone as the callback. On success SaveDone turns the window into the
 * information view.
 */
using SelmeVex.Src.CustomControls;
using SelmeVex.Utils;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static JCSDK.JCConference;

namespace SelmeVex.Src.Meeting.Schedule
{
    /// <summary>
    /// ScheduleMeetingWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ScheduleMeetingWindow : Window
    {//预定会议窗口：新建、编辑预定会议，或显示会议信息（同一时间只有一个）
        /// <summary>
        /// Cleared by the Closed handler; SaveDone compares against it to tell whether this window
        /// is still the live one.
        /// </summary>
        private static ScheduleMeetingWindow _singleWindow;

        /// <summary>
        /// 正在编辑的会议，新建时为 null
        /// </summary>
        private JMMeetingLog _editLog;

        public static void ShowWindowForNewSchedule()
        {//新建预定会议
            GetSingle(null).ShowSchedule(null);
        }

        public static void ShowWindowForEditSchedule(JMMeetingLog log)
        {//编辑预定会议
            GetSingle(null).ShowSchedule(log);
        }

        public static void ShowWindowForShowInformation(JMMeetingLog log, Window owner = null)
        {//显示会议信息
            if (log == null)
            {
                return;
            }
            GetSingle(owner).ShowInformation(log);
        }

        private static ScheduleMeetingWindow GetSingle(Window owner)
        {
            if (_singleWindow == null)
            {
                _singleWindow = new ScheduleMeetingWindow();
                // The owner is applied only when the window is created; a later call that passes
                // another owner keeps the first one.
                _singleWindow.Owner = owner;
            }
            return _singleWindow;
        }

        public ScheduleMeetingWindow()
        {
            InitializeComponent();
            Closed += (s, e) => _singleWindow = null;
            //开始时间每15分钟一项，时长每30分钟一项
            for (int minutes = 0; minutes < 24 * 60; minutes += 15)
            {
                // 96 items, from 00:00 to 23:45; Tag holds minutes since midnight and is read back
                // on save.
                cbStartTime.Items.Add(new ComboBoxItem { Content = TimeText(minutes), Tag = minutes });
            }
            for (int minutes = 30; minutes <= 12 * 60; minutes += 30)
            {
                // 24 items, from 30 minutes to 12 hours, with Tag in minutes.
                cbDuration.Items.Add(new ComboBoxItem { Content = DurationText(minutes), Tag = minutes });
            }
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {//支持拖动
            base.OnMouseLeftButtonDown(e);
            DragMove();
        }

        private void ShowSchedule(JMMeetingLog log)
        {//显示新建/编辑表单
            _editLog = log;
            informationView.Visibility = Visibility.Collapsed;
            scheduleGrid.Visibility = Visibility.Visible;
            string titleKey = log == null ? "STRING_ScheduleMeeting" : "STRING_EditMeeting";
            titleText.SetResourceReference(TextBlock.TextProperty, titleKey);
            SetResourceReference(TitleProperty, titleKey);

            DateTime start;
            int duration;
            if (log == null)
            {
                tbxTitle.Text = string.Format(Strings.SomeoneMeetingFormat, JCAccountManager.Shared.Nickname);
                tbxPassword.Text = "";
                //默认下一个整刻钟开始，时长1小时
                DateTime now = DateTime.Now;
                // Integer division floors to the current quarter hour, then one quarter is added.
                // 10:07 gives 600 + 15, so 10:15, and exactly 10:15 gives 10:30, so the default is
                // always after now. At 23:50 the sum is 1440, which rolls over to 00:00 the next
                // day.
                start = now.Date.AddMinutes((now.Hour * 60 + now.Minute) / 15 * 15 + 15);
                duration = 60;
            }
            else
            {
                tbxTitle.Text = log.Title;
                tbxPassword.Text = log.Password;
                start = TimeUtil.Convert2DateTime(log.StartTime);
                duration = log.Duration;
            }
            dpStartDate.SelectedDate = start.Date;
            // A saved start off the 15-minute grid, such as 10:07, has no item yet, so SelectItem
            // inserts one.
            SelectItem(cbStartTime, start.Hour * 60 + start.Minute, TimeText(start.Hour * 60 + start.Minute));
            SelectItem(cbDuration, duration, DurationText(duration));
            // Re-enabled on each show in case a save was still pending when the form was shown
            // again.
            btnSave.IsEnabled = true;
            Show();
            Activate();
        }

        private void ShowInformation(JMMeetingLog log)
        {//显示会议信息，编辑时切换到表单
            scheduleGrid.Visibility = Visibility.Collapsed;
            informationView.Visibility = Visibility.Visible;
            informationView.ViewModel = log;
            // Edit reuses this window and this log, so ShowSchedule sets _editLog and the next
            // save becomes an edit.
            informationView.EditBtnClick = () => ShowSchedule(log);
            SetResourceReference(TitleProperty, "STRING_MeetingInformation");
            Show();
            Activate();
        }

        private static string TimeText(int minutes)
        {
            // Example: 615 minutes gives "10:15".
            return string.Format("{0:D2}:{1:D2}", minutes / 60, minutes % 60);
        }

        private static string DurationText(int minutes)
        {
            string text = "";
            if (minutes / 60 > 0)
            {
                text = minutes / 60 + " " + Strings.Hour + " ";
            }
            if (minutes % 60 > 0)
            {
                text += minutes % 60 + " " + Strings.Minute;
            }
            // 90 gives 1, Hour, 30 and Minute joined by spaces; 60 gives 1 and Hour once Trim
            // drops the trailing space; 30 gives only 30 and Minute; 0 gives an empty string.
            return text.Trim();
        }

        private static void SelectItem(ComboBox comboBox, int value, string text)
        {//选中值为 value 的项，没有时按顺序插入一项
            int index = 0;
            // Relies on the Tags being ascending. With 600 and 615 present, value 607 stops at the
            // 615 item, whose Tag differs, so a 607 item is inserted there and selected; a value
            // above every Tag is appended. Inserted items stay for later shows of the same window.
            while (index < comboBox.Items.Count && (int)((ComboBoxItem)comboBox.Items[index]).Tag < value)
            {
                index++;
            }
            if (index == comboBox.Items.Count || (int)((ComboBoxItem)comboBox.Items[index]).Tag != value)
            {
                comboBox.Items.Insert(index, new ComboBoxItem { Content = text, Tag = value });
            }
            comboBox.SelectedIndex = index;
        }

        private void closeBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {//预定或保存编辑
            string title = tbxTitle.Text.Trim();
            string password = tbxPassword.Text;
            if (string.IsNullOrEmpty(title))
            {
                JMMessageBox.Show(this, Strings.Get("STRING_PleaseEnterMeetingSubject"), null, MessageBoxButton.OK, Strings.OK);
                return;
            }
            if (!string.IsNullOrEmpty(password) && !CheckUtil.CheckMeetingPassword(password))
            {
                JMMessageBox.Show(this, Strings.Get("STRING_InvalidMeetingPassword"), null, MessageBoxButton.OK, Strings.OK);
                return;
            }
            // With no date picked, today is used; the selected item's Tag then adds the minutes
            // since midnight.
            DateTime start = dpStartDate.SelectedDate.GetValueOrDefault(DateTime.Today).Date
                .AddMinutes((int)((ComboBoxItem)cbStartTime.SelectedItem).Tag);
            // A start equal to now counts as passed, so only future starts are sent.
            if (start <= DateTime.Now)
            {
                JMMessageBox.Show(this, Strings.Get("STRING_StartTimeHasPassed"), null, MessageBoxButton.OK, Strings.OK);
                return;
            }

            JCConferenceReserveInfo reserveInfo = new JCConferenceReserveInfo();
            reserveInfo.Title = title;
            reserveInfo.StartTime = (long)TimeUtil.Convert2Timestamp(start);
            reserveInfo.Duration = (int)((ComboBoxItem)cbDuration.SelectedItem).Tag;//分钟
            reserveInfo.Password = password;
            // Stays disabled until SaveDone runs, so further clicks send no more requests
            // meanwhile.
            btnSave.IsEnabled = false;
            if (_editLog == null)
            {
                JMMeetingManager.Shared.Schedule(reserveInfo, SaveDone);
            }
            else
            {
                //编辑时保留会议号、创建者和其它设置
                reserveInfo.ConfNumber = _editLog.MeetingId;
                reserveInfo.Uuid = _editLog.Uuid;
                reserveInfo.Creator = _editLog.CreatorUid;
                reserveInfo.CreatorName = _editLog.CreatorName;
                reserveInfo.AllowJoinBeforeChairman = _editLog.CanJoinBeforeHost;
                reserveInfo.ChairmanVideoOpen = _editLog.HostVideoOpen;
                JMMeetingManager.Shared.EditSchedule(reserveInfo, SaveDone);
            }
        }

        private void SaveDone(JMMeetingLog log)
        {//预定/编辑结果：成功显示会议信息，失败提示
            if (_singleWindow != this)
            {//窗口已关闭
                return;
            }
            // Re-enabled before the result is checked, so a failed save can be retried.
            btnSave.IsEnabled = true;
            if (log == null)
            {
                JMMessageBox.Show(this, Strings.Get("STRING_ScheduleMeetingFailed"), null, MessageBoxButton.OK, Strings.OK);
                return;
            }
            // Shows the manager's entry for that meeting id when it returns one, otherwise the log
            // passed to the callback.
            ShowInformation(JMMeetingManager.Shared.DequeueMeetingLogFromDataSource(log.MeetingId) ?? log);
        }
    }
}
