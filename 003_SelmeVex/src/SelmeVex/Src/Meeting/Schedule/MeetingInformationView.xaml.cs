/*
 * Shows the details of one JMMeetingLog in a WPF user control and lets the user join it, copy its
 * ID, password or invitation, and edit, cancel or delete it. Assigning ViewModel sets the
 * DataContext, decides which buttons and rows are visible, and builds the start, last-join and
 * duration texts in both English and Chinese into private fields. UpdateTimeStrings then chooses
 * one language set based on the title text and rebuilds the invitation from the displayed values.
 * The same path runs again whenever LanguageManager reports a language change while the control is
 * subscribed. Editing is handed to the owner through EditBtnClick, while cancel and delete go
 * through JMMeetingManager and close the window on success.
 */
using System;
using System.Windows.Controls;
using SelmeVex.Utils;
using System.Windows.Media.Animation;
using System.Windows.Interop;
using SelmeVex.Src.Meeting;
using System.Windows;
using System.Windows.Input;
using SelmeVex.Src.CustomControls;
using SelmeVex.Src.Meeting.Schedule;

namespace SelmeVex.Src.Meeting.Schedule
{
    /// <summary>
    /// MeetingInformationView.xaml 的交互逻辑
    /// </summary>
    public partial class MeetingInformationView : UserControl
    {
        /// <summary>
        /// Invoked by the edit menu item only when the meeting is not terminated, after the host
        /// popup has closed; if it is left null, the click just closes the popup.
        /// </summary>
        public Action EditBtnClick;

        /// <summary>
        /// The getter casts the DataContext to JMMeetingLog, so a DataContext of another type makes
        /// it throw. Assigning null is ignored and leaves the previous model in place.
        /// </summary>
        public JMMeetingLog ViewModel
        {
            get => (JMMeetingLog)DataContext;
            set
            {
                if (value == null)
                    return;
                DataContext = value;
                var model = value;
                // The copy-link button needs the current user to be the creator and the meeting to
                // still be running, while the show-link toggle only needs the creator. A creator
                // of an ended meeting can therefore view the invitation but cannot copy it from
                // this button.
                copyLinkBtn.Visibility = (model.CreatorIsMyself && !model.IsTerminated) ? Visibility.Visible : Visibility.Collapsed;
                showLinkBtn.Visibility = model.CreatorIsMyself ? Visibility.Visible : Visibility.Collapsed;
                if (model.IsTerminated)
                {
                    // Resource references are used instead of fixed strings so the label follows
                    // later language switches; an ended meeting also disables joining.
                    joinMeetingBtn.SetResourceReference(ContentControl.ContentProperty, "STRING_MeetingEnded");
                    joinMeetingBtn.IsEnabled = false;
                }
                else
                {
                    joinMeetingBtn.SetResourceReference(ContentControl.ContentProperty, "STRING_EnterMeeting");
                    joinMeetingBtn.IsEnabled = true;
                }
                // Both language variants are computed and cached here, so a language switch only
                // swaps texts and never touches the model.
                var startTime = TimeUtil.Convert2DateTime(model.StartTime);
                StartTimeEnglishString = CreateTimeString(startTime, false);
                StartTimeChineseString = CreateTimeString(startTime, true);
                
                // A LastJoinTime of 0 hides both last-join rows; the strings are still built from
                // the converted value but are never shown.
                var lastJoinTime = TimeUtil.Convert2DateTime(model.LastJoinTime);
                lastTimeGrid.Visibility = model.LastJoinTime == 0 ? Visibility.Collapsed : Visibility.Visible;
                lastJoinTimeStackPanel.Visibility = model.LastJoinTime == 0 ? Visibility.Collapsed : Visibility.Visible;
                LastJoinTimeEnglishString = CreateTimeString(lastJoinTime, false);
                LastJoinTimeChineseString = CreateTimeString(lastJoinTime, true);


                // These are reset before building because the duration texts are appended to below
                // and the setter can run more than once.
                EnglishTimeString = "";
                ChineseTimeString = "";

                // A value of -1 means there is no duration to show: when both branches leave all
                // three at -1, no append condition matches and both duration strings stay empty.
                int hour = -1;
                int minute = -1;
                int second = -1;
               
               
                // JoinedDuration is split as seconds; for example, 3725 gives 1 hour, 2 minutes
                // and 5 seconds.
                if (model.JoinedDuration != 0)
                {
                    meetingTimeStackPanel.Visibility = Visibility.Visible;
                    meetingTimeGrid.Visibility = Visibility.Visible;
                    MeetingTime.SetResourceReference(TextBlock.TextProperty, "STRING_JoinDuration");
                    hour = model.JoinedDuration / 3600;
                    minute = (model.JoinedDuration % 3600) / 60;
                    second = model.JoinedDuration % 60;
                }
                else
                {
                    // When there is no JoinedDuration, an empty Uuid hides the duration rows.
                    // Otherwise the scheduled Duration is shown, split as minutes; for example, 90
                    // gives 1 hour, 30 minutes and 0 seconds.
                    if (string.IsNullOrEmpty(model.Uuid)) {
                        meetingTimeStackPanel.Visibility = Visibility.Collapsed;
                        meetingTimeGrid.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        meetingTimeStackPanel.Visibility = Visibility.Visible;
                        meetingTimeGrid.Visibility = Visibility.Visible;
                        MeetingTime.SetResourceReference(TextBlock.TextProperty, "STRING_Duration");
                        hour = model.Duration / 60;
                        minute = model.Duration % 60;
                        second = 0;
                    }
                }

                // Units are appended in order and zero units are skipped, and English adds "s "
                // only for plurals. For example, 3725 seconds becomes "1hour2mins 5seconds " and
                // "1小时2分钟5秒".
                if (hour > 0)
                {
                    ChineseTimeString = hour.ToString() + "小时";
                    EnglishTimeString = hour.ToString() + "hour";
                    if (hour > 1)
                        EnglishTimeString += "s ";
                }
                if (minute > 0)
                {
                    ChineseTimeString += minute.ToString() + "分钟";
                    EnglishTimeString += minute.ToString() + "min";
                    if (minute > 1)
                        EnglishTimeString += "s ";
                }
                if (second > 0)
                {
                    ChineseTimeString += second.ToString() + "秒";
                    EnglishTimeString += second.ToString() + "second";
                    if (second > 1)
                        EnglishTimeString += "s ";
                }
                // This is reached only when a duration was chosen and every unit is 0, for example
                // JoinedDuration 0 with a Uuid and Duration 0. The text then reads one second
                // instead of staying empty.
                if (hour == 0 && minute == 0 && second == 0)
                {
                    ChineseTimeString += "1秒";
                    EnglishTimeString += "1second";
                }
                // The password rows appear only when the model carries a non-empty password.
                if (string.IsNullOrEmpty(model.Password))
                {
                    passwordGrid.Visibility = Visibility.Collapsed;
                    passwordStackPanel.Visibility = Visibility.Collapsed;
                }
                else
                {
                    passwordGrid.Visibility = Visibility.Visible;
                    passwordStackPanel.Visibility = Visibility.Visible;
                }

                // This must run after all cached strings are set, since it copies them into the
                // text blocks and builds the invitation from those texts. Removing the handler
                // before adding it keeps a single subscription however often the model is
                // assigned.
                UpdateTimeStrings();
                LanguageManager.LanguageUpdatedAction -= LanguageChanged;
                LanguageManager.LanguageUpdatedAction += LanguageChanged;
            }
        }
        /// <summary>
        /// Each language variant is kept so that LanguageChanged can swap the displayed texts
        /// without recomputing them.
        /// </summary>
        private string InviteString ="";
        private string StartTimeEnglishString = "";
        private string StartTimeChineseString = "";
        private string LastJoinTimeEnglishString = "";
        private string LastJoinTimeChineseString = "";
        private string EnglishTimeString = "";
        private string ChineseTimeString = "";

        /// <summary>
        /// Builds a display string for one time in Chinese or English. The Chinese form is the
        /// current culture's long date plus 上午 for hours 0-11, or 下午 with 12-hour conversion; for
        /// example, 13:07 gives 下午1:07 and 12:30 stays 下午12:30.
        /// </summary>
        private string CreateTimeString(DateTime time, bool isChinese)
        {
            string timeString = "";
            if (isChinese)
            {
                timeString = time.ToString("D");
                if (time.Hour <= 11) //上午
                    timeString += " 上午" + string.Format("{0}:{1,2:D2}", time.Hour,time.Minute);
                else
                    timeString += " 下午" + string.Format("{0}:{1,2:D2}", time.Hour > 12 ? time.Hour - 12 : time.Hour, time.Minute);
            }
            else
            {
                // The RFC1123 form begins "ddd, dd MMM", so characters 8-10 hold the three-letter
                // month abbreviation, which becomes the first word. Hours map to 1-12, with 0 and
                // 12 both shown as 12; for example, 14:05 ends in "at 2:05 PM" and 0:05 ends in
                // "at 12:05 AM".
                timeString = time.ToString("r");
                string day = timeString.Substring(8, 3);
                int hour = time.Hour % 12 == 0 ? 12 : time.Hour % 12;
                timeString = string.Format("{0} {1}，{2} at {3}:{4,-2:D2}", day, time.Day, time.Year, hour, time.Minute);
                if (time.Hour <= 11)
                    timeString += " AM";
                else
                    timeString += " PM";
            }
            return timeString;
        }
        /// <summary>
        /// The menu items are ListBoxItems, which mark left-button-down as handled for selection.
        /// Registering with handledEventsToo set to true lets these handlers still run.
        /// </summary>
        public MeetingInformationView()
        {
            InitializeComponent();
            // The copy-link item closes the host popup first, then reuses the copy-link button
            // handler.
            copyLinkItem.AddHandler(ListBoxItem.MouseLeftButtonDownEvent, new MouseButtonEventHandler((s, e) => { hostPopup.IsOpen = false; copyLinkBtn_Click(s, e); }), true);
            editMeetingItem.AddHandler(ListBoxItem.MouseLeftButtonDownEvent, new MouseButtonEventHandler(editMeetingItem_MouseLeftButtonDown), true);
            cancelItem.AddHandler(ListBoxItem.MouseLeftButtonDownEvent, new MouseButtonEventHandler(cancelItem_MouseLeftButtonDown), true);
            deleteItem.AddHandler(ListBoxItem.MouseLeftButtonDownEvent, new MouseButtonEventHandler(deleteItem_MouseLeftButtonDown), true);
            // The language subscription follows the control's lifetime: Unloaded drops it, and
            // Loaded restores it only when a meeting log is already the DataContext, because the
            // refresh reads ViewModel.
            Unloaded += (s, e) => LanguageManager.LanguageUpdatedAction -= LanguageChanged;
            Loaded += (s, e) =>
            {
                if (DataContext is JMMeetingLog)
                {
                    LanguageManager.LanguageUpdatedAction -= LanguageChanged;
                    LanguageManager.LanguageUpdatedAction += LanguageChanged;
                }
            };
        }

        /// <summary>
        /// Closes whichever window currently hosts this control.
        /// </summary>
        private void closeBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Window.GetWindow(this).Close();
        }

        /// <summary>
        /// Copies the meeting ID as it is displayed in its text block, then shows a success notice
        /// over the hosting window; the password and invitation copy handlers follow the same
        /// steps.
        /// </summary>
        private void copyMeetingIdBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Clipboard.SetDataObject(meetingIdText.Text);
            IntPtr hwnd = new WindowInteropHelper(System.Windows.Window.GetWindow(this)).Handle;
            WindowsApi.GetScreenIndex(hwnd);
            string icon = "pack://application:,,,/Res/MeetingIcon/success-56.png";
            MessageWindow.ShowOnWindow(System.Windows.Window.GetWindow(this), icon, Strings.Get("STRING_CopyMeetingIdSuccess"), 3);
        }

        private void copyPasswordBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Clipboard.SetDataObject(meetingPasswordText.Text);
            IntPtr hwnd = new WindowInteropHelper(System.Windows.Window.GetWindow(this)).Handle;
            WindowsApi.GetScreenIndex(hwnd);
            string icon = "pack://application:,,,/Res/MeetingIcon/success-56.png";
            MessageWindow.ShowOnWindow(System.Windows.Window.GetWindow(this), icon, Strings.Get("STRING_CopyPasswordSuccess"), 3);
        }

        /// <summary>
        /// Toggles the invitation panel and flips the button label between show and hide to match.
        /// </summary>
        private void showLinkBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (linkGrid.Visibility == Visibility.Visible)
            {
                linkGrid.Visibility = Visibility.Collapsed;
                showLinkBtn.SetResourceReference(ContentControl.ContentProperty, "STRING_ShowInviteMessage");
            }
            else
            {
                linkGrid.Visibility = Visibility.Visible;
                showLinkBtn.SetResourceReference(ContentControl.ContentProperty, "STRING_HideInviteMessage");
            }

        }
        /// <summary>
        /// Called through LanguageManager after a language switch. It only re-selects the cached
        /// strings, so the time and duration values are not recomputed.
        /// </summary>
        private void LanguageChanged()
        {
            UpdateTimeStrings();
        }
        private void UpdateTimeStrings()
        {
            // The language is inferred from the title text block: a title starting with "M"
            // selects the English strings, and anything else, including an empty title, selects
            // the Chinese ones.
            if (!titleText.Text.StartsWith("M"))
            {
                startTimeText.Text = this.StartTimeChineseString;
                meetingTimeText.Text = this.ChineseTimeString;
                lastTimeText.Text = LastJoinTimeChineseString;
            }
            else
            {
                startTimeText.Text = StartTimeEnglishString;
                meetingTimeText.Text = EnglishTimeString;
                lastTimeText.Text = LastJoinTimeEnglishString;
            }
            UpdateInviteString();
        }
        /// <summary>
        /// Rebuilds the invitation from the model and from the time texts just placed on screen, so
        /// it must run after the text updates in UpdateTimeStrings to carry the matching language.
        /// Labels come from Strings and end with a full-width colon, and the password line is added
        /// even when the password is empty.
        /// </summary>
        private void UpdateInviteString()
        {
            InviteString = "";
            InviteString += (ViewModel.CreatorName + " " + string.Format("{0} \n\n", Strings.InviteYouToJoin));
            InviteString += (string.Format("{0}：", Strings.MeetingSubject) + ViewModel.Title + "\n");
            InviteString += (string.Format("{0}：", Strings.MeetingTimes) + startTimeText.Text + "(" + meetingTimeText.Text + ")" + "\n");
            InviteString += (string.Format("{0}：", Strings.Host) + ViewModel.CreatorName + "\n\n");
            InviteString += (string.Format("{0}：\n", Strings.ClickToJoin));
            InviteString += (ViewModel.InviteLink + "\n");
            InviteString += (string.Format("{0}：", Strings.MeetingId) + ViewModel.MeetingId + "\n");
            InviteString += (string.Format("{0}：", Strings.Password) + ViewModel.Password);
            linkText.Text = InviteString;
        }
        /// <summary>
        /// Joins using the meeting ID and the client's display name, passing the null argument
        /// through unchanged.
        /// </summary>
        private void joinMeetingBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            JMMeetingManager.Shared.JoinMeeting(ViewModel.MeetingId, null, JCManager.Shared().Client.displayName);
        }

        private void copyLinkBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Clipboard.SetDataObject(linkText.Text);
            IntPtr hwnd = new WindowInteropHelper(System.Windows.Window.GetWindow(this)).Handle;
            WindowsApi.GetScreenIndex(hwnd);
            string icon = "pack://application:,,,/Res/MeetingIcon/success-56.png";
            MessageWindow.ShowOnWindow(System.Windows.Window.GetWindow(this), icon, Strings.Get("STRING_InvitationCopiedToClipboard"), 3);
        }

        /// <summary>
        /// The host menu opens only for a meeting that is not terminated, has a Uuid and was
        /// created by the current user; every other case gets the normal menu.
        /// </summary>
        private void moreBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (ViewModel.IsTerminated)
            {
                normalPopup.IsOpen = true;
                return;
            }
            if (string.IsNullOrEmpty(ViewModel.Uuid)) {
                normalPopup.IsOpen = true;
                return;
            }
            if (ViewModel.CreatorIsMyself)
            {
                hostPopup.IsOpen = true;
            }
            else
            {
                normalPopup.IsOpen = true;
            }
        }

        /// <summary>
        /// A terminated meeting cannot be edited: the user is told so and the popup stays open.
        /// Otherwise the popup closes before the owner's edit action runs.
        /// </summary>
        private void editMeetingItem_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (ViewModel.IsTerminated)
            {
                JMMessageBox.Show(System.Windows.Window.GetWindow(this), Strings.Get("STRING_MeetingIsTerminatedCanNotEdit"), null, MessageBoxButton.OK, Strings.OK);
                return;
            }
            hostPopup.IsOpen = false;
            EditBtnClick?.Invoke();
        }

        /// <summary>
        /// Cancel and delete both go through DeleteMeetingLog with a callback. Success closes the
        /// hosting window, and failure shows a generic message, replaced by a specific one when the
        /// reason is MemberJoined.
        /// </summary>
        private void cancelItem_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Action<bool, JMMeetingManager.Reason> deleteCB = new Action<bool, JMMeetingManager.Reason>((bool succ, JMMeetingManager.Reason reason) =>
            {
                if (succ)
                    System.Windows.Window.GetWindow(this).Close();
                else
                {
                    string str = Strings.Get("STRING_CancelMeetingFailed");
                    if (reason == JMMeetingManager.Reason.MemberJoined)
                        str = Strings.MeetingIsGoingCanNotCancel;
                    JMMessageBox.Show(System.Windows.Window.GetWindow(this), str
                                                            , Strings.DeleteMeeting
                                                            , MessageBoxButton.OK
                                                            , Strings.OK);
                }
            });

            JMMeetingManager.Shared.DeleteMeetingLog(ViewModel, System.Windows.Window.GetWindow(this), deleteCB);
        }

        /// <summary>
        /// Follows the same flow as cancelling; only the MemberJoined message differs, naming
        /// deletion instead of cancellation.
        /// </summary>
        private void deleteItem_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Action<bool, JMMeetingManager.Reason> deleteCB = new Action<bool, JMMeetingManager.Reason>((bool succ, JMMeetingManager.Reason reason) =>
            {
                if (succ)
                    System.Windows.Window.GetWindow(this).Close();
                else
                {
                    string str = Strings.Get("STRING_CancelMeetingFailed");
                    if (reason == JMMeetingManager.Reason.MemberJoined)
                        str = Strings.MeetingIsGoingCanNotDelete;
                    JMMessageBox.Show(System.Windows.Window.GetWindow(this), str
                                                            , Strings.DeleteMeeting
                                                            , MessageBoxButton.OK
                                                            , Strings.OK);
                }
            });
            JMMeetingManager.Shared.DeleteMeetingLog(ViewModel, System.Windows.Window.GetWindow(this), deleteCB);
        }
    }
}
