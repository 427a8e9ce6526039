  /*
   * Shows meeting logs in a WPF list, bound either to the shared manager's ordered collection or,
   * while a search string is set, to a local list of matching logs grouped under one date header
   * row per day. The control subscribes to the manager's MeetingDataChanged, rebuilds the search
   * list on each change and reports the row count through MeetingLogCountChanged. Row buttons look
   * up a log by the id in their Tag, make it the selected item, and then join, delete or open a
   * popup menu chosen by ownership and Uuid. The menu handlers act on meetingList.SelectedItem, so
   * the row must be selected before a menu opens.
   */
  using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Image = System.Windows.Controls.Image;
using Clipboard = System.Windows.Clipboard;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using SelmeVex.Utils;
using System.Windows.Interop;
using System.Windows.Resources;
using System.Windows.Threading;
using SelmeVex.Src.CustomControls;
using System.Windows.Controls.Primitives;

namespace SelmeVex.Src.Meeting.Schedule
{
    /// <summary>
    /// JMMeetingLogListView.xaml 的交互逻辑
    /// </summary>
    public partial class JMMeetingLogListView : UserControl
    {
        /// <summary>
        /// Filtered list shown while a search string is set: matching logs interleaved with date
        /// header rows. CreateOrUpdateSearchData replaces this field with a newly sorted
        /// collection, so ItemsSource has to be rebound to the new instance after each rebuild.
        /// </summary>
        ObservableCollection<JMMeetingLog> m_searchMeetingDataSource = new ObservableCollection<JMMeetingLog>();
        /// <summary>
        /// Row menus built once by CreatePopup and chosen by ShowPopup: normalPopup offers delete,
        /// copyPopup offers only copy link, and hostPopup offers copy link, edit and cancel.
        /// </summary>
        private Popup normalPopup;
        private Popup hostPopup;
        private Popup copyPopup;
        /// <summary>
        /// Receives the number of rows in meetingList after a rebuild or rebind; in search mode
        /// that count includes the date header rows.
        /// </summary>
        public Action<int> MeetingLogCountChanged;
        /// <summary>
        /// Press counter for the double-click detection in meetingInformation_MouseLeftButtonDown;
        /// a 200 ms timer or a detected double click resets it to 0.
        /// </summary>
        int _doubleClickTime = 0;
        /// <summary>
        /// Null or empty means the manager's ordered list is shown; otherwise the search list is
        /// shown, and selection and refresh follow that list.
        /// </summary>
        string _searchString = null;
        public JMMeetingLogListView()
        {
            InitializeComponent();
            // The ordered collection is refreshed before it becomes the ItemsSource, so the first
            // render shows current data.
            JMMeetingManager.Shared.RefreshOrderedData();
           
            meetingList.ItemsSource = JMMeetingManager.Shared.OrderedMeetingLogDataSource;
            MeetingLogCountChanged?.Invoke(meetingList.Items.Count);
            CreatePopup();
            // Subscribing here and again on Loaded, each time after removing the handler, leaves
            // one subscription when the control is unloaded and loaded again; Unloaded removes it
            // so a detached control stops rebuilding.
            JMMeetingManager.Shared.MeetingDataChanged += MeetingDataChanged;
            Loaded += (s, e) =>
            {
                JMMeetingManager.Shared.MeetingDataChanged -= MeetingDataChanged;
                JMMeetingManager.Shared.MeetingDataChanged += MeetingDataChanged;
            };
            Unloaded += (s, e) => JMMeetingManager.Shared.MeetingDataChanged -= MeetingDataChanged;
        }

        /// <summary>
        /// With no search string, RefreshSearchData only empties the search list and the bound
        /// ordered collection is left to the manager; with a search string, the filtered list is
        /// rebuilt against the new data.
        /// </summary>
        void MeetingDataChanged()
        {
            RefreshSearchData(_searchString);
            MeetingLogCountChanged?.Invoke(meetingList.Items.Count);
        }

        /// <summary>
        /// Builds each row menu only if it is missing. StaysOpen false closes a menu on a click
        /// outside it. Handlers are added with handledEventsToo true because ListBoxItem marks
        /// MouseLeftButtonDown as handled for its own selection, which would otherwise stop the
        /// menu action from running. FindResource throws if a template or style key is absent.
        /// </summary>
        void CreatePopup()
        {
            if (normalPopup == null) 
            {
                this.normalPopup = new Popup();
                normalPopup.StaysOpen = false;
                normalPopup.Placement = PlacementMode.Left;
                normalPopup.HorizontalOffset = 32;
                normalPopup.VerticalOffset = 42;
                normalPopup.AllowsTransparency= true;
                var border = new Border();
                border.BorderThickness = new Thickness(1d);
                border.CornerRadius = new CornerRadius(8);
                border.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#333333"));
                border.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#4C4C4C"));
                normalPopup.Child = border;

                var listBox = new ListBox();
                listBox.Template = (ControlTemplate)FindResource("ListBoxControlTemplate");

                var deleteItem = new ListBoxItem();
                // A resource reference rather than a copied string, so the label follows a later
                // change of the string resources.
                deleteItem.SetResourceReference(ContentProperty, "STRING_DeleteMeeting");
                deleteItem.Margin = new Thickness(0, 8, 0, 8);
                deleteItem.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F94C4B"));
                deleteItem.Style = (Style)FindResource("ListBoxItemStyle");
                listBox.Items.Add(deleteItem);
                deleteItem.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(deleteItem_MouseLeftButtonDown), true);
                border.Child = listBox;
            }

            if (copyPopup == null) 
            {
                this.copyPopup = new Popup();
                copyPopup.StaysOpen = false;
                copyPopup.Placement = PlacementMode.Left;
                copyPopup.HorizontalOffset = 32;
                copyPopup.VerticalOffset = 42;
                copyPopup.AllowsTransparency= true;
                var border = new Border();
                border.BorderThickness = new Thickness(1d);
                border.CornerRadius = new CornerRadius(8);
                border.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#333333"));
                border.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#4C4C4C"));
                copyPopup.Child = border;

                var listBox = new ListBox();
                listBox.Template = (ControlTemplate)FindResource("ListBoxControlTemplate");

                var copyLinkItem = new ListBoxItem();
                copyLinkItem.SetResourceReference(ContentProperty, "STRING_CopyLink");
                copyLinkItem.Margin = new Thickness(0, 8, 0, 8);
                copyLinkItem.Style = (Style)FindResource("ListBoxItemStyle");
                listBox.Items.Add(copyLinkItem);
                copyLinkItem.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(copyLinkItem_MouseLeftButtonDown), true);
                border.Child = listBox;
            }

            // Only the first and last host items get 8-unit outer margins, so the three entries
            // form one padded block.
            if (hostPopup == null) {
                this.hostPopup = new Popup();
                hostPopup.StaysOpen = false;
                hostPopup.Placement = PlacementMode.Left;
                hostPopup.HorizontalOffset = 32;
                hostPopup.VerticalOffset = 42;
                hostPopup.AllowsTransparency= true;
                var border = new Border();
                border.BorderThickness = new Thickness(1d);
                border.CornerRadius = new CornerRadius(8);
                border.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#333333"));
                border.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#4C4C4C"));
                hostPopup.Child = border;

                var listBox = new ListBox();
                listBox.Template = (ControlTemplate)FindResource("ListBoxControlTemplate");

                var copyLinkItem = new ListBoxItem();
                copyLinkItem.SetResourceReference(ContentProperty, "STRING_CopyLink");
                copyLinkItem.Margin = new Thickness(0, 8, 0, 0);
                copyLinkItem.Style = (Style)FindResource("ListBoxItemStyle");
                listBox.Items.Add(copyLinkItem);

                var editItem = new ListBoxItem();
                editItem.SetResourceReference(ContentProperty, "STRING_EditMeeting");
                editItem.Margin = new Thickness(0, 0, 0, 0);
                editItem.Style = (Style)FindResource("ListBoxItemStyle");
                listBox.Items.Add(editItem);

                var cancelItem = new ListBoxItem();
                cancelItem.SetResourceReference(ContentProperty, "STRING_CancelMeeting");
                cancelItem.Margin = new Thickness(0, 0, 0, 8);
                cancelItem.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F94C4B"));
                cancelItem.Style = (Style)FindResource("ListBoxItemStyle");
                listBox.Items.Add(cancelItem);

                copyLinkItem.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(copyLinkItem_MouseLeftButtonDown), true);
                editItem.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(editMeetingItem_MouseLeftButtonDown), true);
                cancelItem.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(cancelItem_MouseLeftButtonDown), true);
                border.Child = listBox;
            }

        }

        /// <summary>
        /// A log with an empty Uuid gets only the copy-link menu; otherwise the creator gets the
        /// host menu and any other user the delete-only menu. The clicked button becomes the
        /// placement target, and the 32/42 offsets set at creation shift the menu from its
        /// left-side placement.
        /// </summary>
        void ShowPopup(bool isHost, object sender)
        {
            //点击更多按钮以后的弹窗
            var meetingLogId = ((FrameworkElement)sender).Tag.ToString();
            var meetingLog = JMMeetingManager.Shared.DequeueMeetingLogFromOrderedDataSource(meetingLogId);
            if (string.IsNullOrEmpty(meetingLog.Uuid))
            {
                copyPopup.PlacementTarget = (UIElement)sender;
                copyPopup.IsOpen = true;
            }
            else if (isHost)
            {
                hostPopup.PlacementTarget = (UIElement)sender;
                hostPopup.IsOpen = true;
            }
            else
            {
                normalPopup.PlacementTarget = (UIElement)sender;
                normalPopup.IsOpen = true;
            }
        }

        /// <summary>
        /// Closes all three menus, whichever one is open, before a menu action runs.
        /// </summary>
        void HidePopup()
        {
            hostPopup.IsOpen = false;
            normalPopup.IsOpen = false;
            copyPopup.IsOpen = false;
        }

        /// <summary>
        /// SelectedIndex counts rows of the bound list, so in search mode it indexes
        /// m_searchMeetingDataSource including header rows, and in ordered mode it goes to the
        /// manager unchanged; it is -1 when nothing is selected.
        /// </summary>
        private void meetingList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int _selectedIndex = meetingList.SelectedIndex;//设置成为选中状态
            if (string.IsNullOrEmpty(_searchString))
            {
                JMMeetingManager.Shared.UpdateOrderedDataSelection(_selectedIndex);
            }
            else {
                UpdateSearchDataSelection(_selectedIndex);
            }
        }

        private void enterBtn_Click(object sender, RoutedEventArgs e)
        {
            // Row buttons carry the log id in Tag; setting SelectedItem first keeps the list
            // selection on the row being joined.
            var meetingLogId = ((Button)sender).Tag.ToString();
            var meetingLog = JMMeetingManager.Shared.DequeueMeetingLogFromOrderedDataSource(meetingLogId);
            meetingList.SelectedItem = meetingLog;
            JMMeetingManager.Shared.JoinMeeting(meetingLog.MeetingId, null, JCManager.Shared().Client.displayName);
        }

        private void moreBtn_Click(object sender, RoutedEventArgs e)
        {
            // SelectedItem must be set before the menu opens, because every menu handler reads the
            // log back from meetingList.SelectedItem rather than from the button.
            var meetingLogId = ((Button)sender).Tag.ToString();
            var meetingLog = JMMeetingManager.Shared.DequeueMeetingLogFromOrderedDataSource(meetingLogId);
            meetingList.SelectedItem = meetingLog;
            ShowPopup(meetingLog.CreatorIsMyself, sender);
        }

        //删除的按钮点击事件
        private void deleteBtn_Click(object sender, RoutedEventArgs e)
        {
            // Deletes without a completion callback, so this control shows no message of its own
            // if the delete fails.
            var meetingLogId = ((Button)sender).Tag.ToString();
            var meetingLog = JMMeetingManager.Shared.DequeueMeetingLogFromOrderedDataSource(meetingLogId);
            meetingList.SelectedItem = meetingLog;
            JMMeetingManager.Shared.DeleteMeetingLog(meetingLog, Window.GetWindow(this), null);
        }

        void copyLinkItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Copies the selected row's InviteLink to the clipboard and shows a confirmation over
            // the owning window; a null link does nothing.
            HidePopup();
            var inviteUrl = (((JMMeetingLog)meetingList.SelectedItem).InviteLink);
            if (inviteUrl != null)
            {
                Clipboard.SetDataObject(inviteUrl);
                var screenIndex = SelmeVex.Utils.WindowsApi.GetScreenIndex(new WindowInteropHelper(Window.GetWindow(this)).Handle);
                string url = "pack://application:,,,/Res/MeetingIcon/success-56.png";
                SelmeVex.Src.CustomControls.MessageWindow.ShowOnWindow(Window.GetWindow(this), url, Strings.Get("STRING_InvitationCopiedToClipboard"), 3);
            }
        }

        void editMeetingItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            HidePopup();

            var meetingLog = (JMMeetingLog)meetingList.SelectedItem;
            // Terminated meetings get an OK-only message box instead of the edit window.
            if (meetingLog.IsTerminated)
            {
                JMMessageBox.Show(Window.GetWindow(this), Strings.Get("STRING_MeetingIsTerminatedCanNotEdit"), null, System.Windows.MessageBoxButton.OK, Strings.OK);
            }
            else
            {
                ScheduleMeetingWindow.ShowWindowForEditSchedule(meetingLog);
             }
        }
        //点击删除的数据
        void cancelItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            HidePopup();

            JMMeetingLog meetingLog = ((JMMeetingLog)meetingList.SelectedItem);
            // Success needs no message, MemberJoined reports that the meeting is in progress and
            // cannot be deleted, and any other failure reason is ignored here.
            Action<bool, JMMeetingManager.Reason> Cb = delegate (bool issucceed, JMMeetingManager.Reason reason)
            {
                if (issucceed == true)
                {
                    return;
                }
                else if (reason == JMMeetingManager.Reason.MemberJoined)
                {
                    SelmeVex.Src.CustomControls.JMMessageBox.Show(Window.GetWindow(this), Strings.Get("STRING_MeetingIsGoingCanNotDelete"), null, System.Windows.MessageBoxButton.OK, Strings.Cancel, Strings.OK);
                }
            };
            JMMeetingManager.Shared.DeleteMeetingLog(meetingLog, Window.GetWindow(this),Cb);
        }

        void deleteItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Delete from the non-host menu, acting on the row selected in moreBtn_Click.
            HidePopup();
            var meetingLog = (JMMeetingLog)meetingList.SelectedItem;
            JMMeetingManager.Shared.DeleteMeetingLog(meetingLog, Window.GetWindow(this), null);
        }

        private void meetingInformation_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Each press adds one and starts its own 200 ms timer that resets the count to 0.
            // Example: a press at 0 ms gives 1; a press at 150 ms gives 2, which is even, so
            // details open and the count returns to 0; a second press at 250 ms instead finds the
            // count already reset by the first timer and gives 1 again.
            _doubleClickTime++;
            DispatcherTimer timer = new DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 0, 0, 200);
            timer.Tick += (s, e1) =>
            {
                timer.Stop();
                timer = null;
                _doubleClickTime = 0;
            };
            timer.Start();
            if (_doubleClickTime % 2 == 0)
            {
                if (timer != null)
                {
                    timer.Stop();
                    timer = null;
                }
                _doubleClickTime = 0;
                // Tag holds the id here too, but this lookup uses the manager's full data source
                // rather than the ordered one.
                var meetingId = ((FrameworkElement)sender).Tag.ToString();
                var meeting = JMMeetingManager.Shared.DequeueMeetingLogFromDataSource(meetingId);
                ScheduleMeetingWindow.ShowWindowForShowInformation(meeting, Window.GetWindow(this));
            }
        }

        //开始会议搜索
        public void UpdateSearchResult(String searchString)
        {
            // Entry point for the search box. RefreshSearchData rebinds only when something
            // matches, so the else branch binds the search list even when it is empty, clearing
            // stale rows; an empty string rebinds the manager's ordered list and reports its
            // count.
            this._searchString = searchString;
            RefreshSearchData(searchString);
            if (string.IsNullOrEmpty(searchString))
            {
                JMMeetingManager.Shared.RefreshOrderedData();
                meetingList.ItemsSource = JMMeetingManager.Shared.OrderedMeetingLogDataSource;
                MeetingLogCountChanged?.Invoke(meetingList.Items.Count);
            }
            else
            {
                meetingList.ItemsSource = m_searchMeetingDataSource;
            }

        }

        void RefreshSearchData(string searchString)
        {
            // Also records the string, so MeetingDataChanged reruns the same search.
            _searchString = searchString;
            if (string.IsNullOrEmpty(searchString))
            {
                ClearSearchDateSource();
            }
            else
            {
                CreateOrUpdateSearchData(_searchString);
            }
        }

        void UpdateSearchDataSelection(int _selectIndex)
        {
            // Header rows (IsOnlyTime) are never marked; every other row is selected exactly when
            // its position equals the index, so an index that lands on a header clears the
            // selection.
            if (m_searchMeetingDataSource.Count() == 0)
            {
                return;
            }
            for (int i = 0; i < m_searchMeetingDataSource.Count(); i++)
            {
                if (!m_searchMeetingDataSource.ElementAt(i).IsOnlyTime)
                {
                    m_searchMeetingDataSource.ElementAt(i).IsSelected = i == _selectIndex;
                }
            }
        }

        void ClearSearchDateSource()
        {
            if (m_searchMeetingDataSource.Count == 0)
            {
                return;
            }
            // Unselects each row before clearing, because the logs are the manager's own objects
            // and would otherwise keep IsSelected after leaving the search list.
            foreach (var item in m_searchMeetingDataSource)
            {
                item.IsSelected = false;
            }
            m_searchMeetingDataSource.Clear();
        }

        void CreateOrUpdateSearchData(string searchString)
        {
            ClearSearchDateSource();
            // Matched logs are the same objects as in the manager's full list, so the IsSelected,
            // IsTop and IsBottom flags set below change them wherever else they are shown.
            ObservableCollection<JMMeetingLog> _tempMeetingLogDataSource = JMMeetingManager.Shared.MeetingLogDataSource;//所有的搜索数据
            // One header row per calendar day, used to avoid duplicate headers and later to find
            // header positions after sorting.
            ObservableCollection<JMMeetingLog> _tempOnlyTimeMeetingLogDataSource = new ObservableCollection<JMMeetingLog>();//设置时间的搜索数据
            if (_tempMeetingLogDataSource == null || _tempMeetingLogDataSource.Count() == 0)
            {
                ClearSearchDateSource();
                MeetingLogCountChanged?.Invoke(meetingList.Items.Count);
                return;
            }

            ObservableCollection<JMMeetingLog> _tempNeedAddMeetingLogDataSource = new ObservableCollection<JMMeetingLog>();//要添加的搜索数据

            // A log matches when CheckStringContains accepts the search string against its title,
            // meeting id or creator name; the Contains check drops a log listed twice.
            for (int i = 0; i < _tempMeetingLogDataSource.Count(); i++)
            {
                var item = _tempMeetingLogDataSource.ElementAt(i);
                if (SelmeVex.Utils.CheckUtil.CheckStringContains(searchString, item.Title) ||
                    SelmeVex.Utils.CheckUtil.CheckStringContains(searchString, item.MeetingId) ||
                    SelmeVex.Utils.CheckUtil.CheckStringContains(searchString, item.CreatorName)) {
                    if (!_tempNeedAddMeetingLogDataSource.Contains(item))
                    {
                        _tempNeedAddMeetingLogDataSource.Add(item);
                    }
                }
            }

            if (_tempNeedAddMeetingLogDataSource == null || _tempNeedAddMeetingLogDataSource.Count() == 0) 
            {
                ClearSearchDateSource();
                MeetingLogCountChanged?.Invoke(0);
                return;
            }
            DateTime _tempTime = new DateTime();
            for (int i = 0; i < _tempNeedAddMeetingLogDataSource.Count(); i++) 
            {
                JMMeetingLog _tempMeetingLog = _tempNeedAddMeetingLogDataSource.ElementAt(i);
                // The header key is the last millisecond of the start day: a 10:30 start becomes
                // 23:59:59.999 of that day, so all logs of one day share one key and one header
                // built with the JMMeetingLog(long) constructor.
                _tempTime = SelmeVex.Utils.TimeUtil.Convert2DateTime(_tempMeetingLog.StartTime);//转换成年月日时分秒
                _tempTime = _tempTime.Date.AddDays(1).AddMilliseconds(-1);//转换成当天的最后一秒
                long _tempInt = (long)SelmeVex.Utils.TimeUtil.Convert2Timestamp(_tempTime);//截止时间
                var _tempLogDataSource = from item in _tempOnlyTimeMeetingLogDataSource where item.StartTime == _tempInt select item;
                if (_tempLogDataSource == null || _tempLogDataSource.Count() == 0)
                {
                    JMMeetingLog _tempOnlyTimeLogDataSource = new JMMeetingLog(_tempInt);
                    _tempOnlyTimeMeetingLogDataSource.Add(_tempOnlyTimeLogDataSource);
                    m_searchMeetingDataSource.Add(_tempOnlyTimeLogDataSource);
                }
                // Flags are reset here and recomputed after sorting, so a log does not keep
                // group-edge marks from an earlier search.
                _tempMeetingLog.IsSelected = false;
                _tempMeetingLog.IsTop = _tempMeetingLog.IsBottom = false;
                m_searchMeetingDataSource.Add(_tempMeetingLog);
            }

            //倒序排序
            m_searchMeetingDataSource = new ObservableCollection<JMMeetingLog>(m_searchMeetingDataSource.OrderByDescending(item => item.StartTime));

            // The descending sort above places each header, carrying its day's last millisecond,
            // ahead of that day's logs. Each header then marks the row after it IsTop and, unless
            // it is first, the row before it IsBottom, closing the previous day's group; index + 1
            // exists because a header is only created together with a log of its day that sorts
            // after it.
            for (int i = 0; i < _tempOnlyTimeMeetingLogDataSource.Count(); i++) 
            {
                int index = m_searchMeetingDataSource.IndexOf(_tempOnlyTimeMeetingLogDataSource.ElementAt(i));
                if (index != -1) 
                {
                    m_searchMeetingDataSource.ElementAt(index + 1).IsTop = true;
                    if (index != 0) 
                    {
                        m_searchMeetingDataSource.ElementAt(index - 1).IsBottom = true;
                    }
                }
            }
            // The list is non-empty here because at least one log matched, so Last closes the
            // final group. The sort created a new collection, so ItemsSource must be rebound to
            // it.
            m_searchMeetingDataSource.Last().IsBottom = true;
            meetingList.ItemsSource = m_searchMeetingDataSource;
            MeetingLogCountChanged?.Invoke(meetingList.Items.Count);
        }
    }

}
