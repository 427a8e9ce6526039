/*
 * Shows a banner for upcoming meetings with a count title; clicking it opens meetListPopup, which
 * lists the meetings with per-meeting actions. The list comes from
 * JMMeetingManager.Shared.UpcomingMeetingDateSource and is reassigned whenever
 * UpcomingDateSourceChanged fires, and a timer asks the manager to refresh the meeting log every
 * four hours. A row's more button opens one of two action popups, chosen by whether the current
 * user created the meeting. ShowItemPopup stamps the meeting's unique id into the action items'
 * Tags, and each action handler resolves the log again through DequeueMeetingLogFromDataSource.
 * The control collapses when the list is null or empty.
 */
using JCSDK;
using SelmeVex.Utils;
using SelmeVex.Src.CustomControls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;

namespace SelmeVex.Src.Meeting.Schedule
{
    /// <summary>
    /// UpcomingMeetingItem.xaml 的交互逻辑
    /// </summary>
    public partial class UpcomingMeetingItem : UserControl
    {
        /// <summary>
        /// Both popups are built once by CreatePopup. normalPopup offers only delete, while
        /// hostPopup offers copy link, edit and cancel.
        /// </summary>
        private System.Windows.Controls.Primitives.Popup normalPopup;
        private System.Windows.Controls.Primitives.Popup hostPopup;
        /// <summary>
        /// The items exist from construction so CreatePopup can style them once and ShowItemPopup
        /// can re-tag them on every open.
        /// </summary>
        ListBoxItem deleteItem = new ListBoxItem();
        ListBoxItem copyLinkItem = new ListBoxItem();
        ListBoxItem editMeetingItem = new ListBoxItem();
        ListBoxItem cancelItem = new ListBoxItem();

        private IEnumerable<JMMeetingLog> _modelList = new ObservableCollection<JMMeetingLog>() ;
        /// <summary>
        /// The setter acts only when a different collection reference arrives, so assigning the
        /// same instance again does not recount the title. ItemsSource is updated before the null
        /// and empty checks, so the list is cleared even when the control collapses.
        /// </summary>
        public IEnumerable<JMMeetingLog> UpcomingMeetingList { get { return _modelList; } set {
                if (_modelList != value) {
                    _modelList = value;
                    meetingList.ItemsSource = value;
                    if (_modelList == null)
                    {
                        this.Visibility = Visibility.Collapsed;
                        return;
                    }
                    if (_modelList.Count() == 0)
                    {
                        this.Visibility = Visibility.Collapsed;
                        return;
                    }
                    // The count fills the localized format string; with three meetings, for
                    // example, it is formatted with 3.
                    titleText.Text = String.Format(Strings.Get("STRING_SomeMeetingsWillStartFormat"), _modelList.Count());
                    this.Visibility = Visibility.Visible;
                }
                
        } }

        public UpcomingMeetingItem()
        {
            InitializeComponent();
            CreatePopup();

            // The lambda re-formats the title in the new language. It runs even for an empty list,
            // and the control stays collapsed in that case.
            LanguageManager.LanguageUpdatedAction += () =>
            {
                if (_modelList == null) return;
                titleText.Text = String.Format(Strings.Get("STRING_SomeMeetingsWillStartFormat"), _modelList.Count());
            };
            JMMeetingManager.Shared.UpcomingDateSourceChanged += ()=> {
               
                    UpcomingMeetingList = JMMeetingManager.Shared.UpcomingMeetingDateSource;
                
            };
            // Closing the list clears the selected meeting's flag and resets the index, so the
            // next opening starts with no row selected.
            meetListPopup.Closed += (object sender, EventArgs e) =>
            {
                if (meetingList.SelectedItem != null)
                {
                    (meetingList.SelectedItem as JMMeetingLog).IsUpcomingSelected = false;
                    meetingList.SelectedIndex = -1;
                }
                
            };
            // The timer is periodic and runs for as long as the dispatcher keeps it; each tick
            // triggers a full RefreshMeetingLog.
            DispatcherTimer timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromHours(4);
            timer.Tick += (object sender, EventArgs e) =>
            {
                JMMeetingManager.Shared.RefreshMeetingLog();
            };
            timer.Start();
        }

        /// <summary>
        /// Each popup is built only when its field is null, so a repeated call leaves existing
        /// popups and their handlers in place. Both popups open to the left of the clicked button,
        /// shifted by 32 horizontally and 42 vertically.
        /// </summary>
        private void CreatePopup()
        {
            if (normalPopup == null)
            {
                normalPopup = new System.Windows.Controls.Primitives.Popup();
                normalPopup.StaysOpen = false;
                normalPopup.Placement = System.Windows.Controls.Primitives.PlacementMode.Left;
                normalPopup.HorizontalOffset = 32;
                normalPopup.VerticalOffset = 42;
                normalPopup.AllowsTransparency = true;


                Border popupBorder = new Border();
                popupBorder.BorderThickness = new Thickness(1);
                popupBorder.CornerRadius = new CornerRadius(8);
                popupBorder.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(("#333333")));
                popupBorder.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(("#4C4C4C")));


                System.Windows.Controls.ListBox _popupListBox = new System.Windows.Controls.ListBox();
                _popupListBox.Template = (ControlTemplate)this.FindResource("ListBoxControlTemplate");

                deleteItem.SetResourceReference(System.Windows.Controls.ContentControl.ContentProperty, "STRING_DeleteMeeting");
                deleteItem.Margin = new Thickness(0, 8, 0, 8);
                deleteItem.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString(("#F94C4B")));
                deleteItem.Style = (Style)this.FindResource("ListBoxItemStyle");
                // With handledEventsToo set to true, the handler still runs after ListBoxItem
                // marks MouseLeftButtonDown as handled for its own selection, which would
                // otherwise swallow the click.
                deleteItem.AddHandler(ListBoxItem.MouseLeftButtonDownEvent, new MouseButtonEventHandler(deleteItem_MouseLeftButtonDown), true);

                _popupListBox.Items.Add(deleteItem);

                popupBorder.Child = _popupListBox;
                normalPopup.Child = popupBorder;
            }

            if (hostPopup == null)
            {
                hostPopup = new System.Windows.Controls.Primitives.Popup();
                hostPopup.StaysOpen = false;
                hostPopup.Placement = System.Windows.Controls.Primitives.PlacementMode.Left;
                hostPopup.HorizontalOffset = 32;
                hostPopup.VerticalOffset = 42;
                hostPopup.AllowsTransparency = true;

                Border popupBorder = new Border();
                popupBorder.BorderThickness = new Thickness(1);
                popupBorder.CornerRadius = new CornerRadius(8);
                popupBorder.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(("#333333")));
                popupBorder.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(("#4C4C4C")));


                System.Windows.Controls.ListBox _popupListBox = new System.Windows.Controls.ListBox();
                _popupListBox.Template = (ControlTemplate)this.FindResource("ListBoxControlTemplate");


                copyLinkItem.SetResourceReference(System.Windows.Controls.ContentControl.ContentProperty, "STRING_CopyLink");
                // The outer items carry the 8-unit top and bottom spacing, so the three rows share
                // one padded block.
                copyLinkItem.Margin = new Thickness(0, 8, 0, 0);
                copyLinkItem.Style = (Style)this.FindResource("ListBoxItemStyle");

                editMeetingItem.SetResourceReference(System.Windows.Controls.ContentControl.ContentProperty, "STRING_EditMeeting");
                editMeetingItem.Margin = new Thickness(0);
                editMeetingItem.Style = (Style)this.FindResource("ListBoxItemStyle");

                cancelItem.SetResourceReference(System.Windows.Controls.ContentControl.ContentProperty, "STRING_CancelMeeting");
                cancelItem.Margin = new Thickness(0, 0, 0, 8);
                cancelItem.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString(("#F94C4B")));
                cancelItem.Style = (Style)this.FindResource("ListBoxItemStyle");

                copyLinkItem.AddHandler(ListBoxItem.MouseLeftButtonDownEvent, new MouseButtonEventHandler(copyLinkItem_MouseLeftButtonDown), true);
                editMeetingItem.AddHandler(ListBoxItem.MouseLeftButtonDownEvent, new MouseButtonEventHandler(editMeetingItem_MouseLeftButtonDown), true);
                cancelItem.AddHandler(ListBoxItem.MouseLeftButtonDownEvent, new MouseButtonEventHandler(cancelItem_MouseLeftButtonDown), true);

                _popupListBox.Items.Add(copyLinkItem);
                _popupListBox.Items.Add(editMeetingItem);
                _popupListBox.Items.Add(cancelItem);

                popupBorder.Child = _popupListBox;
                hostPopup.Child = popupBorder;
            }
        }

        private void nextBtn_Click(object sender, RoutedEventArgs e)
        {
            meetListPopup.IsOpen = true;
        }
        /// <summary>
        /// Both action popups and the meeting list close before deleting. The Tag was set by
        /// ShowItemPopup, and the null callback means the outcome is not reported here.
        /// </summary>
        private void deleteItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            HideItemPopup();
            meetListPopup.IsOpen = false;
            JMMeetingLog _log = JMMeetingManager.Shared.DequeueMeetingLogFromDataSource((sender as ListBoxItem).Tag.ToString());
            JMMeetingManager.Shared.DeleteMeetingLog(_log, Window.GetWindow(this), null);
        }
        /// <summary>
        /// With the callback, a successful cancel stays silent. A failure with reason MemberJoined
        /// shows a message that the meeting is under way, and any other failure reason shows
        /// nothing.
        /// </summary>
        private void cancelItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            HideItemPopup();
            meetListPopup.IsOpen = false;
            JMMeetingLog _log = JMMeetingManager.Shared.DequeueMeetingLogFromDataSource((sender as ListBoxItem).Tag.ToString());

            Action<Boolean, JMMeetingManager.Reason> _endAction = (issucceed, reason) =>
            {
                if (issucceed)
                {
                    return;
                }
                if (reason == JMMeetingManager.Reason.MemberJoined)
                {
                    JMMessageBox.Show(Window.GetWindow(this), Strings.Get("STRING_MeetingIsGoingCanNotDelete"), null, MessageBoxButton.OK, Strings.Cancel, Strings.OK);
                }
            };
            JMMeetingManager.Shared.DeleteMeetingLog(_log, Window.GetWindow(this), _endAction);

        }

        /// <summary>
        /// A terminated meeting gets a message instead of the edit window; otherwise the schedule
        /// window opens in edit mode for the log.
        /// </summary>
        private void editMeetingItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            HideItemPopup();
            meetListPopup.IsOpen = false;

            JMMeetingLog _log = JMMeetingManager.Shared.DequeueMeetingLogFromDataSource((sender as ListBoxItem).Tag.ToString());
            if (_log.IsTerminated)
            {
                JMMessageBox.Show(Window.GetWindow(this), Strings.Get("STRING_MeetingIsTerminatedCanNotEdit"), null, MessageBoxButton.OK, Strings.OK);
                return;
            }
            ScheduleMeetingWindow.ShowWindowForEditSchedule(_log);
        }
        /// <summary>
        /// Only the item popup closes here, so the meeting list stays open. When the invite link is
        /// null, nothing is copied and no confirmation is shown.
        /// </summary>
        private void copyLinkItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            HideItemPopup();
            string inviteLink = JMMeetingManager.Shared.DequeueMeetingLogFromDataSource((sender as ListBoxItem).Tag.ToString()).InviteLink;
            if (inviteLink != null)
            {
                Clipboard.SetDataObject(inviteLink);
                int screenIndex = WindowsApi.GetScreenIndex(new WindowInteropHelper(Window.GetWindow(this)).Handle);
                string iconUri = "pack://application:,,,/Res/MeetingIcon/success-56.png";
                MessageWindow.ShowOnWindow(Window.GetWindow(this), iconUri, Strings.Get("STRING_InvitationCopiedToClipboard"), 3, false);
            }
        }

        /// <summary>
        /// The button's Tag holds the meeting's unique id. The join uses the client's current
        /// display name, and the list closes after the join call.
        /// </summary>
        private void enterBtn_Click(object sender, RoutedEventArgs e)
        {
            JMMeetingLog _log = JMMeetingManager.Shared.DequeueMeetingLogFromDataSource((sender as Button).Tag.ToString());
            bool result = JMMeetingManager.Shared.JoinMeeting(_log.MeetingId, null, JCManager.Shared().Client.displayName);
            meetListPopup.IsOpen = false;
        }

        /// <summary>
        /// The log's CreatorIsMyself flag decides which popup opens, and the matching meeting is
        /// then selected in meetingList.
        /// </summary>
        private void moreBtn_Click(object sender, RoutedEventArgs e)
        {
            JMMeetingLog _log = JMMeetingManager.Shared.DequeueMeetingLogFromDataSource((sender as Button).Tag.ToString());
            ShowItemPopup(_log.CreatorIsMyself, sender);
            meetingList.SelectedItem = _log;
        }

        /// <summary>
        /// A log with an empty Uuid gets no popup at all. Tags are overwritten on each opening, so
        /// the action items always act on the most recently opened meeting.
        /// </summary>
        private void ShowItemPopup(bool isHost, object sender)
        {
            string uniqueMeetLogId = (sender as Button).Tag.ToString();
            if (string.IsNullOrEmpty(JMMeetingManager.Shared.DequeueMeetingLogFromDataSource(uniqueMeetLogId).Uuid))
            {
                return;
            }
            if (isHost)
            {
                hostPopup.PlacementTarget = sender as Button;
                hostPopup.IsOpen = true;
                copyLinkItem.Tag = uniqueMeetLogId;
                editMeetingItem.Tag = uniqueMeetLogId;
                cancelItem.Tag = uniqueMeetLogId;
            }
            else
            {
                normalPopup.PlacementTarget = sender as Button;
                normalPopup.IsOpen = true;
                deleteItem.Tag = uniqueMeetLogId;
            }

        }

        /// <summary>
        /// Both popups are closed regardless of which one is open.
        /// </summary>
        private void HideItemPopup()
        {
            hostPopup.IsOpen = false;
            normalPopup.IsOpen = false;
        }

        /// <summary>
        /// Only the row at SelectedIndex gets the flag. For example, with three meetings and index
        /// 1 the flags become false, true, false, and an index of -1 clears all of them.
        /// </summary>
        private void meetingList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (UpcomingMeetingList == null) return;
            for (int i = 0; i < UpcomingMeetingList.Count(); i++)
            {
                UpcomingMeetingList.ElementAt(i).IsUpcomingSelected = (i == meetingList.SelectedIndex);
            }
        }

        /// <summary>
        /// Counts clicks on meeting rows; each click's timer resets it to zero after 200 ms.
        /// </summary>
        int _doubleClickTime = 0;
        /// <summary>
        /// Detects a double click by hand. The first click sets the counter to 1 and starts a 200
        /// ms timer. A second click before that timer fires makes it 2, which is even, so the
        /// counter resets and the meeting's information window opens. If the first timer fires
        /// first, the counter drops back to 0 and the next click counts as 1 again.
        /// </summary>
        private void meetingInformation_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
           
            _doubleClickTime++;
            DispatcherTimer timer = new DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 0, 0, 200);
            timer.Tick += (object s, EventArgs e1) =>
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
                meetListPopup.IsOpen = false;
                JMMeetingLog _log = JMMeetingManager.Shared.DequeueMeetingLogFromDataSource((sender as FrameworkElement).Tag.ToString());
                ScheduleMeetingWindow.ShowWindowForShowInformation(_log, Window.GetWindow(this));
            }
           
        }



    }
}
