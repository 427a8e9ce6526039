/*
 * Shows one reminder window at a time for upcoming or started meetings, keeping a queue of meeting
 * logs and a badge with the queue size when more than one is pending. Assigning ViewModel builds
 * cached English and Chinese date and duration strings. It then picks a countdown or count-up
 * minute timer, which also sets which pair of buttons is shown. UpdateTimeStrings renders the text
 * for the current language, and a language change re-renders from the cached strings. Either
 * button removes the shown meeting from the queue and switches to the last remaining one, or
 * closes the window when none are left.
 */
using SelmeVex.Src.CustomControls;
using SelmeVex.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;

namespace SelmeVex.Src.Meeting.Schedule
{
    /// <summary>
    /// MeetingReminderWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MeetingReminderWindow : Window
    {
        /// <summary>
        /// The single shared instance; ShowMeetingReminderWindow creates it on demand and OnClosed
        /// clears it, so the next call builds a fresh window.
        /// </summary>
        private static MeetingReminderWindow _reminderWindow;

        /// <summary>
        /// Cached display strings built once per meeting, so a language switch only reformats them
        /// instead of recomputing the dates.
        /// </summary>
        string EnglishString = "";
        string ChineseString = "";
        string EnglishTimeString = "";
        string ChineseTimeString = "";
        /// <summary>
        /// Whole minutes until the start in countdown mode, or since the start in count-up mode; it
        /// is -1 until the first meeting is assigned.
        /// </summary>
        private int _timeNumber = -1;
        private DispatcherTimer timer;
        /// <summary>
        /// ShowMoreAndOK is used while the meeting lies ahead and NotNowAndJoin once it has
        /// started; the click handlers branch on this value.
        /// </summary>
        private enum ButtonModels
        {
            ShowMoreAndOK,
            NotNowAndJoin
        };
        private ButtonModels _buttonModel;
        /// <summary>
        /// Button captions are only re-bound when the value actually changes. Because the field
        /// defaults to ShowMoreAndOK, the first assignment of ShowMoreAndOK does not touch the
        /// buttons.
        /// </summary>
        private ButtonModels buttonModel
        {
            get { return _buttonModel; }
            set
            {
                if (_buttonModel != value)
                {
                    _buttonModel = value;
                    if (_buttonModel == ButtonModels.ShowMoreAndOK)
                    {
                        this.okOrjoinMeetingBtn.SetResourceReference(ContentControl.ContentProperty, "STRING_Ok");
                        this.showMoreOrNotNowBtn.SetResourceReference(ContentControl.ContentProperty, "STRING_ShowMore");
                    }
                    else if (_buttonModel == ButtonModels.NotNowAndJoin)
                    {
                        this.okOrjoinMeetingBtn.SetResourceReference(ContentControl.ContentProperty, "STRING_EnterMeeting");
                        this.showMoreOrNotNowBtn.SetResourceReference(ContentControl.ContentProperty, "STRING_NotNow");
                    }
                }
            }
        }
        /// <summary>
        /// Pending reminders, unique by MeetingId, kept in arrival order; RemoveLog falls back to
        /// the last entry.
        /// </summary>
        private List<JMMeetingLog> logs = new List<JMMeetingLog>();
        public JMMeetingLog ViewModel
        {
            get
            {
                return (JMMeetingLog)base.DataContext;
            }
            // Null or an already displayed log is ignored. CreateDateTitleAndMeetingTimeString
            // must run before UpdateTimeStrings because it sets _timeNumber and the button mode
            // that UpdateTimeStrings reads.
            set
            {
                if (value != null)
                {
                    if (this.DataContext != value)
                    {
                        this.DataContext = value;
                        CreateDateTitleAndMeetingTimeString(value);
                        UpdateTimeStrings();

                        // Removing before adding keeps exactly one language handler, however many
                        // meetings are assigned to this window.
                        LanguageManager.LanguageUpdatedAction -= LanguageChanged;
                        LanguageManager.LanguageUpdatedAction += LanguageChanged;



                        // A log with a MeetingId already queued is displayed but not added again.
                        // The badge appears only once two or more meetings are queued.
                        if (this.GetDataFromList(value.MeetingId) == null)
                        {
                            logs.Add(value);
                            if (logs.Count == 1)
                            {
                                numberLabel.Visibility = Visibility.Hidden;
                            }
                            else
                            {
                                numberLabel.Visibility = Visibility.Visible;
                                numberLabel.Content = logs.Count.ToString();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first queued log whose MeetingId matches, or null for a null id or no match.
        /// </summary>
        private JMMeetingLog GetDataFromList(string meetingId)
        {
            if (meetingId == null)
            {
                return null;
            }
            var result = logs.Where(item => item.MeetingId.Equals(meetingId));
            if (result == null || result.Count() == 0)
            {
                return null;
            }
            else
            {
                return result.First();
            }
        }

        private void LanguageChanged()
        {
            UpdateTimeStrings();
        }
        /// <summary>
        /// Minutes are truncated and made positive. A start 9.5 minutes ahead gives 9 and a
        /// countdown; one 5.7 minutes ago gives 5 and a count-up. A start 30 seconds ahead gives 0
        /// and a count-up that reads as just started.
        /// </summary>
        private void CreateDateTitleAndMeetingTimeString(JMMeetingLog log)
        {
            DateTime startTime = TimeUtil.Convert2DateTime(log.StartTime);
            TimeSpan time = startTime - DateTime.Now;
            _timeNumber = (int)Math.Abs(time.TotalMinutes);
            this.timeTextBlock.Text = "";
            if (time.TotalMinutes >= 1)
            {
                CreateMinusTimer();
            }
            
            else
            {
                CreateAddTimer();
                
            }
            
            // The RFC1123 "r" pattern places the three-letter English month name at index 8,
            // regardless of culture.
            EnglishString = startTime.ToString("r");
            string strMonth = EnglishString.Substring(8, 3);
            // 24-hour to 12-hour conversion for the text: 13 becomes 1, while 12 and 0 stay as
            // they are. AM is chosen for hours 0 through 11, so 14:05 ends as "at 2:05 PM".
            int nowHour = startTime.Hour > 12 ? startTime.Hour - 12 : startTime.Hour;
            EnglishString = string.Format("{0} {1}，{2} at {3}:{4,-2:D2}", strMonth, startTime.Day, startTime.Year, nowHour, startTime.Minute);
             
            if (startTime.Hour <= 11)
            {
                EnglishString += " AM";
            }
            else
            { EnglishString += " PM"; }
            
            
            // Long date pattern of the current culture, followed by the 上午 or 下午 marker. The
            // morning branch uses the 24-hour value, which equals the 12-hour value for hours up
            // to 11.
            ChineseString = startTime.ToString("D");
            if (startTime.Hour <= 11)
            {
                ChineseString += String.Format(" 上午{0}:{1,2:D2}", startTime.Hour, startTime.Minute);
            }
            else
            {
                ChineseString += String.Format(" 下午{0}:{1,2:D2}", nowHour, startTime.Minute);
            }
        
            EnglishTimeString = "";
            ChineseTimeString = "";
            // Duration is in minutes. 90 gives "1hour30mins " and "1小时30分钟", while 125 gives
            // "2hours 5mins ". Plural "s " carries a trailing space.
            int hours = log.Duration / 60;
            int minutes = log.Duration % 60;

            if (hours > 0)
            {
                ChineseTimeString = hours.ToString() + "小时";
                EnglishTimeString = hours.ToString() + "hour";
                if (hours > 1)
                {
                    EnglishTimeString += "s ";
                }
            }

            if (minutes > 0)
            {
                ChineseTimeString = ChineseTimeString + minutes.ToString() + "分钟";
                EnglishTimeString = EnglishTimeString + minutes.ToString() + "min";
                if (minutes > 1)
                {
                    EnglishTimeString += "s ";
                }
                
                
            }

            //Duration为0时显示1min
            if (hours == 0 && minutes == 0)
            {
                ChineseTimeString += "1分钟";
                EnglishTimeString += "1min";
            }
        }
        /// <summary>
        /// Rewrites the date-and-duration line, then the minute counter for the current mode. In
        /// English a plural "s" is appended to the formatted minutes when the count exceeds 1.
        /// </summary>
        private void UpdateTimeStrings()
        {
            
            if(LanguageManager.CurrentLanguage == LanguageManager.LanguageEnglish)
            {
                timeText.Text = String.Format("{0} ({1})", EnglishString, EnglishTimeString);


                // In count-up mode a zero count leaves timeTextBlock as CreateAddTimer set it,
                // which is empty for a meeting that has just started.
                if (_buttonModel==ButtonModels.NotNowAndJoin)
                {
                    if (_timeNumber == 1)
                    {
                        timeTextBlock.Text = string.Format(Strings.Get("STRING_TimeFormat"), _timeNumber);
                    }
                    else if (_timeNumber > 1)
                    {
                        timeTextBlock.Text = string.Format(Strings.Get("STRING_TimeFormat"), _timeNumber) + "s";
                    }
                    
                }
                else
                {
                    if (_timeNumber == 1)
                    {
                        timeString.Text = string.Format(Strings.Get("STRING_MeetingIsGoingToFormat"), _timeNumber);
                    }
                    else
                    {
                        timeString.Text = string.Format(Strings.Get("STRING_MeetingIsGoingToFormat"), _timeNumber) + "s";
                    }
                }

            }
            else
            {
                // The Chinese text adds no plural suffix. A zero count leaves the existing text
                // untouched in both modes.
                timeText.Text = String.Format("{0} ({1})", ChineseString, ChineseTimeString);
                if (_buttonModel == ButtonModels.NotNowAndJoin)
                {
                    if (_timeNumber != 0)
                    {
                        timeTextBlock.Text = string.Format(Strings.Get("STRING_TimeFormat"), _timeNumber);
                    }
                    
                }
                else
                {
                    if (_timeNumber != 0)
                    {
                        timeString.Text = string.Format(Strings.Get("STRING_MeetingIsGoingToFormat"), _timeNumber);
                    }
                }
            }
        }

        /// <summary>
        /// Switches to count-up mode. With 0 minutes it shows the "has started" resource text only;
        /// otherwise it shows the started label plus elapsed minutes. Each tick adds one minute.
        /// </summary>
        private void CreateAddTimer()
        {
            buttonModel = ButtonModels.NotNowAndJoin;
            if (_timeNumber == 0)
            {
                timeString.SetResourceReference(TextBlock.TextProperty, "STRING_MeetinghasStarted");
            }
            else
            {
                timeString.SetResourceReference(TextBlock.TextProperty, "STRING_MeetingStarted");
                timeTextBlock.Text = string.Format(Strings.Get("STRING_TimeFormat"), _timeNumber);
            }
            // Stops the previous countdown or count-up so only one timer changes _timeNumber. This
            // matters when a new meeting is assigned or the countdown hands over here.
            if (timer != null)
            {
                timer.Stop();
            }
            timer = null;

            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromMinutes(1);
            timer.Tick += (sender, e) =>
            {
                _timeNumber++;
                // Re-binding the resource on each tick replaces the "has started" text with the
                // started label once at least a minute has passed.
                timeString.SetResourceReference(TextBlock.TextProperty, "STRING_MeetingStarted");
                if (LanguageManager.CurrentLanguage == LanguageManager.LanguageEnglish)
                {
                    if (_timeNumber == 1)
                    {
                        timeTextBlock.Text = string.Format(Strings.Get("STRING_TimeFormat"), _timeNumber);
                    }
                    else if (_timeNumber > 1)
                    {
                        
                        timeTextBlock.Text = string.Format(Strings.Get("STRING_TimeFormat"), _timeNumber) + "s";
                    }
                }
                else
                {
                    timeTextBlock.Text = string.Format(Strings.Get("STRING_TimeFormat"), _timeNumber);
                }
            };         
            
            timer.Start();
        }

        /// <summary>
        /// Countdown mode for a meeting still ahead. The English label is written here; for
        /// Chinese, UpdateTimeStrings, called right after by the ViewModel setter, writes it.
        /// </summary>
        private void CreateMinusTimer()
        {
            buttonModel = ButtonModels.ShowMoreAndOK;
            
            if (_timeNumber == 0)
            {
                timeString.SetResourceReference(TextBlock.TextProperty, "STRING_MeetinghasStarted");
            }
            else
            {
                if (LanguageManager.CurrentLanguage == LanguageManager.LanguageEnglish) 
                {
                    if (_timeNumber == 1)
                    {
                        timeString.Text = string.Format(Strings.Get("STRING_MeetingIsGoingToFormat"), _timeNumber);
                    }
                    else
                    {
                        timeString.Text = string.Format(Strings.Get("STRING_MeetingIsGoingToFormat"), _timeNumber) + "s";
                    }
                }
            }
            
            if (timer != null)
            {
                timer.Stop();
            }
            timer = null;

            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromMinutes(1);
            timer.Tick += (sender, e) =>
            {
                // From 2 the ticks show 1 (no plural) and then reach 0, which hands over to
                // CreateAddTimer. That stops this timer and starts counting up from 0 with the
                // "has started" text.
                _timeNumber--;
                if (_timeNumber != 0)
                {
                    if (LanguageManager.CurrentLanguage == LanguageManager.LanguageEnglish)
                    {
                        if (_timeNumber == 1)
                        {
                            timeString.Text = string.Format(Strings.Get("STRING_MeetingIsGoingToFormat"), _timeNumber);
                        }
                        else
                        {
                            timeString.Text = string.Format(Strings.Get("STRING_MeetingIsGoingToFormat"), _timeNumber) + "s";
                        }
                    }
                    else
                    {
                        timeString.Text = string.Format(Strings.Get("STRING_MeetingIsGoingToFormat"), _timeNumber);
                    }
                   
                    
                }
                else
                {
                    CreateAddTimer();
                    
                }
                
            };
            timer.Start(); 
        }

        /// <summary>
        /// Reuses the open window when there is one, so a second reminder queues behind the first
        /// and raises the badge count instead of opening another window.
        /// </summary>
        public static void ShowMeetingReminderWindow(JMMeetingLog log)
        {
            if (_reminderWindow == null)
            {
                _reminderWindow = new MeetingReminderWindow();
            }
            _reminderWindow.ViewModel = log;
            _reminderWindow.Show();
        }

        private static void CloseReminderWindow()
        {
            if (_reminderWindow != null)
            {
                _reminderWindow.Close();
            }
        }

        /// <summary>
        /// Private so instances only come from ShowMeetingReminderWindow. Positioning runs after
        /// InitializeComponent so the XAML Width and Height are available.
        /// </summary>
        private MeetingReminderWindow()
        {
            InitializeComponent();
            setLocation();
        }

        /// <summary>
        /// Places the window flush with the bottom-right corner of the work area, adding its X and
        /// Y offset.
        /// </summary>
        private void setLocation()
        {
            double workAreaWidth = SystemParameters.WorkArea.Width;
            double workAreaHeight = SystemParameters.WorkArea.Height;
            double workAreaX = SystemParameters.WorkArea.X;
            double workAreaY = SystemParameters.WorkArea.Y;
            this.Left = workAreaWidth - this.Width + workAreaX;
            this.Top = workAreaHeight - this.Height + workAreaY;
        }

        /// <summary>
        /// A closed WPF window cannot be shown again, so the static reference is cleared here. The
        /// running timer is also stopped.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (timer != null)
            {
                timer.Stop();
            }
            timer = null;
            _reminderWindow = null;
        }
        /// <summary>
        /// Joins the meeting with the client's display name only in started mode; in both modes the
        /// current reminder is then dismissed.
        /// </summary>
        private void okOrjoinMeetingBtn_Click(object sender, RoutedEventArgs e)
        {

            if (buttonModel == ButtonModels.NotNowAndJoin)
            {
                JMMeetingManager.Shared.JoinMeeting(ViewModel.MeetingId, null,  JCManager.Shared().Client.displayName);
            }
            RemoveLog(ViewModel);
        }

        /// <summary>
        /// Opens the meeting details only before the start ("show more"); in both modes the current
        /// reminder is then dismissed.
        /// </summary>
        private void showMoreOrNotNowBtn_Click(object sender, RoutedEventArgs e)
        {
            if (buttonModel == ButtonModels.ShowMoreAndOK)
            {
                ScheduleMeetingWindow.ShowWindowForShowInformation(ViewModel);                
            }
            RemoveLog(ViewModel);
        }
        /// <summary>
        /// Dequeues the meeting by MeetingId, refreshes the badge, and shows the most recently
        /// added remaining meeting. The window closes once the queue is empty.
        /// </summary>
        private void RemoveLog(JMMeetingLog log)
        {
            JMMeetingLog loggg = GetDataFromList(log.MeetingId);
            if (loggg != null)
            {
                logs.Remove(loggg);
                if (logs.Count == 1)
                {
                    numberLabel.Visibility = Visibility.Hidden;
                }
                else
                {
                    numberLabel.Visibility = Visibility.Visible;
                    numberLabel.Content = logs.Count.ToString();
                }
                if (logs.Count != 0)
                {
                    // That log is already queued, so the ViewModel setter re-renders it and
                    // restarts its timer without adding it again.
                    ViewModel = logs.Last();
                }
                else
                {
                    this.Close();
                }
            }
            
        }
    }
}
