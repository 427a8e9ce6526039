/*
 * Represents one meeting record that a WPF view can bind to, and stores it as a row in a table of
 * the personal SQLite database. Records are built from conference or reservation info, or rebuilt
 * row by row when the table is read back. The constructors that take meeting data make sure the
 * table exists before anything is saved. Setting StartTime or Duration rebuilds the bound
 * TimeString, and whether Uuid is set decides its form, so Uuid has to be assigned first.
 * StartTime also drives a chain of DispatcherTimers that opens the reminder window. Batch saves
 * and deletes reuse one command inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Threading;
using Zenvato.Mtc;
using SelmeVex.Src.Database;
using SelmeVex.Src.Meeting.Schedule;
using SelmeVex.Utils;

namespace SelmeVex.Src.Meeting
{
    /// <summary>
    /// Every notifying setter compares before it assigns, so PropertyChanged fires only on a real
    /// change, and some setters also refresh a derived display value.
    /// </summary>
    public class JMMeetingLog : INotifyPropertyChanged
    {
        /// <summary>
        /// Table and column names used by every SQL statement below. The INSERT has no column list,
        /// so the column order in CreateTable must match the order of its VALUES.
        /// </summary>
        public static readonly string DB_TableMeetingLog = "JMMeetingLog";
        public static readonly string DB_FieldMeetingId = "meetingId";
        public static readonly string DB_FieldUuid = "uuid";
        public static readonly string DB_FieldPassword = "password";
        public static readonly string DB_FieldTitle = "title";
        public static readonly string DB_FieldCreatorUid = "creatorUid";
        public static readonly string DB_FieldCreatorName = "creatorName";
        public static readonly string DB_FieldStartTime = "startTime";
        public static readonly string DB_FieldLastJoinTime = "lastJoinTime";
        public static readonly string DB_FieldDuration = "duration";
        public static readonly string DB_FieldJoinedDuration = "joinedDuration";
        public static readonly string DB_FieldCanJoinBeforeHost = "canJoinBeforeHost";
        public static readonly string DB_FieldHostVideoOpen = "hostVideoOpen";
        public static readonly string DB_FieldState = "state";

        #region property

        private string _meetingId = null;
        private string _uuId = null;
        private string _password = null;
        private string _title = null;
        /// <summary>
        /// Public field without change notification. CreatorIsMyself compares it with the local
        /// user's uid.
        /// </summary>
        public string CreatorUid;
        private string _creatorName = null;

        private long _startTime;
        private long _lastJoinTime;
        /// <summary>
        /// Display text that only updateMeetingDate fills, so it stays null on instances not built
        /// from a bare start time.
        /// </summary>
        private string _meetingDate = null;
        private int _duration;
        /// <summary>
        /// Public field. An update writes it only when positive, so zero or less keeps the value
        /// already stored.
        /// </summary>
        public int JoinedDuration;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged for the given name, and does nothing when there are no
        /// subscribers.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChangedEventArgs e = new PropertyChangedEventArgs(propertyName);
                PropertyChanged(this, e);
            }
        }
        public string MeetingId
        {
            get { return _meetingId; }
            set
            {
                // MeetingIdString is derived from this value, so both names are raised.
                if (_meetingId != value)
                {
                    _meetingId = value;
                    OnPropertyChanged("MeetingId");
                    OnPropertyChanged("MeetingIdString");
                }
            }
        }

        public string MeetingIdString
        {
            get
            {
                if (string.IsNullOrEmpty(_meetingId))
                {
                    return null;
                }
                // Example: "123456789" becomes "123-456789" and then "123-45-6789", with the
                // second dash four characters from the end. String.Insert throws
                // ArgumentOutOfRangeException for ids shorter than three characters.
                string meetingIdStr = _meetingId.Insert(3, "-");
                return meetingIdStr.Insert(meetingIdStr.Length - 4, "-");
            }
        }

        public string Uuid
        {
            get { return _uuId; }
            set
            {
                if (_uuId != value)
                {
                    _uuId = value;
                    OnPropertyChanged("Uuid");
                }
            }
        }
        public string Password
        {
            get { return _password; }
            set
            {
                if (_password != value)
                {
                    _password = value;
                    OnPropertyChanged("Password");
                }
            }
        }
        public string Title
        {
            get { return _title; }
            set
            {
                if (_title != value)
                {
                    _title = value;
                    OnPropertyChanged("Title");
                }
            }
        }

        public bool CreatorIsMyself
        {
            get
            {
                // Evaluated on every read with no notification. It is true when the uid returned
                // by MtcUe.Mtc_UeGetUid equals CreatorUid.
                return MtcUe.Mtc_UeGetUid().Equals(CreatorUid);
            }
        }

        public string CreatorName
        {
            get { return _creatorName; }
            set
            {
                if (_creatorName != value)
                {
                    _creatorName = value;
                    OnPropertyChanged("CreatorName");
                }
            }
        }

        public long StartTime
        {
            get
            {
                return _startTime;
            }
            set
            {
                // StartTime itself is never announced; bindings see the change only through
                // TimeString. Because _startTime starts at 0, assigning 0 skips the rebuild and
                // TimeString stays null.
                if (_startTime != value)
                {
                    _startTime = value;
                    // Uses the current _duration, so the end time follows whatever Duration
                    // already holds.
                    UpdateTimeString(_startTime, _duration);
                }
            }
        }

        public long LastJoinTime
        {
            get
            {
                return _lastJoinTime;
            }
            set
            {
                // No notification. On save, a value of zero or less leaves the stored lastJoinTime
                // unchanged.
                if (_lastJoinTime != value)
                {
                    _lastJoinTime = value;
                }
            }
        }

        public string MeetingDate
        {
            get
            {
                return _meetingDate;
            }
            set
            {
                if (_meetingDate != value)
                {
                    _meetingDate = value;
                    OnPropertyChanged("MeetingDate");
                }
            }
        }
        public int Duration
        {
            get
            {
                return _duration;
            }
            set
            {
                if (_duration != value)
                {
                    _duration = value;
                    // Rebuilds with the current StartTime, so setting StartTime before Duration
                    // gives the final range once both are set.
                    UpdateTimeString(StartTime, _duration);
                }
            }
        }

        /// <summary>
        /// 更新界面显示的时间
        /// </summary>
        private void UpdateTimeString(long startTime, int duration)
        {
            // The end time is the start plus Duration minutes. With a Uuid, a start of 09:05 and
            // 30 minutes gives "09:05 -09:35". Without one it gives "09:05". Only hours and
            // minutes are kept, so 23:30 plus 60 minutes shows "23:30 -00:30".
            DateTime lst = TimeUtil.Convert2DateTime(startTime);
            DateTime let = lst.AddMinutes(duration);
            if (string.IsNullOrEmpty(Uuid))
            {
                TimeString = string.Format("{0,-2:D2}:{1,-2:D2}", lst.Hour, lst.Minute);
            }
            else
            {
                TimeString = string.Format("{0,-2:D2}:{1,-2:D2} -{2,-2:D2}:{3,-2:D2}", lst.Hour, lst.Minute, let.Hour, let.Minute);
            }
        }
        #region timer

        /// <summary>
        /// Picks one of two paths from the time left until the start: a timer that fires before the
        /// fifteen-minute mark, or, when less time is left, a single timer that fires at the start.
        /// </summary>
        private void CreateTimer(long startTime)
        {
            TimeSpan dif = TimeUtil.Convert2DateTime(startTime) - DateTime.Now;
            // Past starts and starts whose remaining time has a Days part above 7 get no timer.
            // Because this return comes before StopTimer, a timer that is already running
            // survives.
            if (dif.TotalSeconds <= 0 || dif.Days > 7)
            {
                return;
            }
            // Replaces any earlier timer so that only one chain is ever pending per instance.
            StopTimer();
            if (dif.TotalSeconds > 900)
            {
                _startTimer = new DispatcherTimer();
                // Example: 1200 s left gives 1200 - 1 - 900 = 299 s, so the tick comes 901 s
                // before the start and Start15BeforeTimerTick takes over from there.
                _startTimer.Interval = TimeSpan.FromSeconds(dif.TotalSeconds - 1 - 900);
                _startTimer.Tick += new EventHandler(Start15BeforeTimerTick);
                _startTimer.Start();
                return;
            }

            _startTimer = new DispatcherTimer();
            // 900 s or less left, for example 600 s: one timer fires at the start and the reminder
            // is shown only once.
            _startTimer.Interval = TimeSpan.FromSeconds(dif.TotalSeconds);
            _startTimer.Tick += new EventHandler(StartTimerTick);
            _startTimer.Start();
        }

        /// <summary>
        /// Swaps in a 900 s timer. Since this tick came 901 s before the start, the next one lands
        /// about one second before it. The reminder is then shown for the fifteen-minute mark.
        /// </summary>
        private void Start15BeforeTimerTick(object sender, EventArgs e)
        {
            // DispatcherTimer repeats until stopped, so each tick stops its own timer first to
            // fire only once.
            StopTimer();
            _startTimer = new DispatcherTimer();
            _startTimer.Interval = TimeSpan.FromSeconds(900);
            _startTimer.Tick += new EventHandler(StartTimerTick);
            _startTimer.Start();

            LogTimerTicked(this);
        }

        /// <summary>
        /// Last link of the chain: stop the timer, then show the reminder for the start itself.
        /// </summary>
        private void StartTimerTick(object sender, EventArgs e)
        {
            StopTimer();

            LogTimerTicked(this);
        }

        /// <summary>
        /// Public entry point. It arms the timers only for a record with a MeetingId whose State is
        /// not the terminated value.
        /// </summary>
        public void StartTimer()
        {
            if (!IsTerminated && !string.IsNullOrEmpty(MeetingId))
            {
                CreateTimer(_startTime);
            }
        }

        /// <summary>
        /// Can be called repeatedly. Stopping a stopped timer and nulling the field again have no
        /// further effect.
        /// </summary>
        public void StopTimer()
        {
            if (_startTimer != null)
            {
                _startTimer.Stop();
            }
            _startTimer = null;
        }

        #endregion
        /// <summary>
        /// The only pending timer. DispatcherTimer ticks on the dispatcher of the thread that
        /// created it, so the timer methods are expected to run on the UI thread.
        /// </summary>
        private DispatcherTimer _startTimer;
        private string _timeString;
        /// <summary>
        /// Written by UpdateTimeString. Views bind to this text rather than to StartTime.
        /// </summary>
        public string TimeString
        {
            get { return _timeString; }
            set
            {
                if (_timeString != value)
                {
                    _timeString = value;
                    OnPropertyChanged("TimeString");
                }
            }
        }

        private bool _isHost;
        public bool IsHost
        {
            get { return _isHost; }
            set
            {
                if (_isHost != value)
                {
                    _isHost = value;
                    OnPropertyChanged("IsHost");
                }
            }
        }

        private bool _isTop;
        public bool IsTop
        {
            get { return _isTop; }
            set
            {
                if (_isTop != value)
                {
                    _isTop = value;
                    OnPropertyChanged("IsTop");
                }
            }
        }
        private bool _isBottom;
        public bool IsBottom
        {
            get { return _isBottom; }
            set
            {
                if (_isBottom != value)
                {
                    _isBottom = value;
                    OnPropertyChanged("IsBottom");
                }
            }
        }

        private bool _isOnlyTime;
        /// <summary>
        /// Set to true only by the constructor that takes a bare start time.
        /// </summary>
        public bool IsOnlyTime
        {
            get { return _isOnlyTime; }
            set
            {
                if (_isOnlyTime != value)
                {
                    _isOnlyTime = value;
                    OnPropertyChanged("IsOnlyTime");
                }
            }
        }

        /// <summary>
        /// Single delegate slot. It is called with the new value after PropertyChanged, and only
        /// when the value actually changes.
        /// </summary>
        public Action<bool> IsSelectChanged;
        private bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    OnPropertyChanged("IsSelected");
                    if (IsSelectChanged != null)
                    {
                        IsSelectChanged(_isSelected);
                    }
                }
            }
        }

        private bool _isUpcomingSelected;

        /// <summary>
        /// Notifies bindings only; unlike IsSelected it calls no callback.
        /// </summary>
        public bool IsUpcomingSelected
        {
            get { return _isUpcomingSelected; }
            set
            {
                if (_isUpcomingSelected != value)
                {
                    _isUpcomingSelected = value;
                    OnPropertyChanged("IsUpcomingSelected");
                }
            }
        }

        /// <summary>
        /// Stays -1 until assigned. The conference-info constructor never assigns it.
        /// </summary>
        private int _state = -1;

        public int State
        {
            get { return _state; }
            set
            {
                if (_state != value)
                {
                    _state = value;
                    // Only IsTerminated is announced, because it is derived from this value; a
                    // binding on State itself gets no notification.
                    OnPropertyChanged("IsTerminated");
                }
            }
        }

        public bool IsTerminated
        {
            get
            {
                // Only the value 4 counts as terminated, and StartTimer skips such records.
                return State == 4;
            }
        }

        /// <summary>
        /// Stored as 1 or 0 and read back by comparing with 1.
        /// </summary>
        public bool CanJoinBeforeHost;

        public bool HostVideoOpen;

        /// <summary>
        /// Built on every read from AppDefine.UrlHome and MeetingId. With a Uuid present, a second
        /// query parameter is appended. No change notification is raised for it.
        /// </summary>
        public string InviteLink
        {
            get
            {
                if (string.IsNullOrEmpty(Uuid))
                {
                    return string.Format("{0}/app/m/?pin={1}", AppDefine.UrlHome, MeetingId);
                }
                else
                {
                    return string.Format("{0}/app/m/?pin={1}&sid={2}", AppDefine.UrlHome, MeetingId, Uuid);
                }
            }
        }
        #endregion property

        /// <summary>
        /// Builds an instance from a start time alone: there is no MeetingId, and the table is not
        /// created. Uuid is null here, so TimeString takes the hour:minute form.
        /// </summary>
        public JMMeetingLog(long startTime)
        {
            StartTime = startTime;
            IsOnlyTime = true;
            // The handler captures the constructor argument, so a language change rebuilds the
            // date text from this start time even if StartTime changes later.
            LanguageManager.LanguageUpdatedAction += () => updateMeetingDate(startTime);
            updateMeetingDate(startTime);
        }

        private void updateMeetingDate(long startTime)
        {
            DateTime date = TimeUtil.Convert2DateTime(startTime);

            // Compares calendar dates in local time, so any time on the current day shows the
            // localized "Today" string.
            if (date.Date == DateTime.Now.Date)
            {
                MeetingDate = Strings.Get("STRING_Today");
            }
            else
            {
                // Which of the two formats is used depends only on whether the app name contains
                // this text.
                if (Strings.AppName.Contains("Meet"))
                {
                    // The "r" pattern always formats with invariant culture, giving English names
                    // laid out as "ddd, dd MMM yyyy HH:mm:ss GMT".
                    string dw = date.ToString("r");
                    // In that layout, characters 8 to 10 are the month abbreviation and 0 to 2 the
                    // day-name abbreviation. The result reads "ddd，MMM d，yyyy" with full-width
                    // commas.
                    string month = dw.Substring(8, 3);
                    string dwName = dw.Substring(0, 3);
                    dw = string.Format("{0}，{1} {2}，{3}", dwName, month, date.Day, date.Year);
                    MeetingDate = dw;
                }
                else
                {
                    // Uses the current culture: the abbreviated day name, the month-day pattern
                    // and the four-digit year, joined with full-width commas.
                    string dw = date.ToString("ddd");
                    dw += "，" + date.ToString("m");
                    dw += "，" + date.ToString("yyyy");
                    MeetingDate = dw;
                }
            }
        }

        /// <summary>
        /// Used when reading rows back from the table. It runs CreateTable on every call, so each
        /// row read costs extra statements.
        /// </summary>
        public JMMeetingLog(string meetingId)
        {
            MeetingId = meetingId;
            CreateTable();
        }

        public JMMeetingLog(JCSDK.JCConference.JCConferenceReserveInfo reserveInfo)
        {
            MeetingId = reserveInfo.ConfNumber;
            // Uuid is assigned before StartTime and Duration so that UpdateTimeString already sees
            // it and builds the start-end range.
            Uuid = reserveInfo.Uuid;
            Password = reserveInfo.Password;
            Title = reserveInfo.Title;
            CreatorUid = reserveInfo.Creator;
            CreatorName = reserveInfo.CreatorName;
            State = (int)reserveInfo.State;
            StartTime = reserveInfo.StartTime;
            Duration = reserveInfo.Duration;
            CanJoinBeforeHost = reserveInfo.AllowJoinBeforeChairman;
            HostVideoOpen = reserveInfo.ChairmanVideoOpen;
            CreateTable();
        }

        /// <summary>
        /// Duration and State are left unset (0 and -1), so saving such an instance over an
        /// existing row writes those values into it.
        /// </summary>
        public JMMeetingLog(JCSDK.JCConference.JCConferenceInfo confInfo)
        {
            MeetingId = confInfo.ConfNumber;
            Uuid = confInfo.ConfUuid;
            Password = confInfo.Password;
            CreatorName = confInfo.CreatorName;
            Title = confInfo.Title;
            // CreatorName was assigned just above, so the fallback title can include it.
            if (string.IsNullOrEmpty(Title))
            {
                Title = string.Format(Strings.SomeoneMeetingFormat, CreatorName);
            }
            CreatorUid = confInfo.Creator;
            StartTime = confInfo.StartTime;
            CanJoinBeforeHost = confInfo.AllowJoinBeforeChairman;
            HostVideoOpen = confInfo.ChairmanVideoOpen;
            CreateTable();
        }

        /// <summary>
        /// Builds the record, then saves it with its own command, without a transaction.
        /// </summary>
        public static JMMeetingLog DB_AddOrUpdateMeetingLog(JCSDK.JCConference.JCConferenceInfo confInfo)
        {
            JMMeetingLog log = new JMMeetingLog(confInfo);
            log.DB_AddOrUpdate();
            return log;
        }

        public static JMMeetingLog DB_AddOrUpdateMeetingLog(JCSDK.JCConference.JCConferenceReserveInfo reserveInfo)
        {
            JMMeetingLog log = new JMMeetingLog(reserveInfo);
            log.DB_AddOrUpdate();
            return log;
        }

        /// <summary>
        /// Saves the whole list in one transaction so the rows change together. Any exception,
        /// including one from a null list, rolls back every row.
        /// </summary>
        public static void DB_AddOrUpdateMeetingLogs(List<JCSDK.JCConference.JCConferenceReserveInfo> list)
        {
            var connection = DatabaseWrapper.GetPersonalSQLiteConnection();
            if (connection == null)
            {
                return;
            }
            var cmd = new System.Data.SQLite.SQLiteCommand(connection);
            var trans = connection.BeginTransaction();
            // Every DB_AddOrUpdate call reuses this command and so runs inside the transaction.
            // Each call clears the parameters left by the previous item.
            cmd.Transaction = trans;
            try
            {
                foreach (var item in list)
                {
                    var log = new JMMeetingLog(item);
                    log.DB_AddOrUpdate(cmd);
                }
                trans.Commit();
            }
            catch (Exception e)
            {
                trans.Rollback();
            }
        }
        /// <summary>
        /// Does nothing for a null or empty id. An id with no row deletes nothing and raises no
        /// error.
        /// </summary>
        public static void DB_DeleteMeetingLog(string meetingId)
        {
            if (string.IsNullOrEmpty(meetingId))
            {
                return;
            }

            var connection = DatabaseWrapper.GetPersonalSQLiteConnection();
            if (connection == null)
            {
                return;
            }

            var cmd = new System.Data.SQLite.SQLiteCommand(connection);
            // The id is passed as a parameter whose name matches the column, producing "DELETE
            // FROM JMMeetingLog WHERE meetingId=@meetingId".
            cmd.CommandText = string.Format("DELETE FROM {0} WHERE {1}=@{1}", DB_TableMeetingLog, DB_FieldMeetingId);
            cmd.Parameters.AddWithValue(DB_FieldMeetingId, meetingId);

            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes all ids in one transaction, so they are committed together. An empty list
        /// commits an empty transaction.
        /// </summary>
        public static void DB_DeleteMeetingLogs(List<string> meetingIds)
        {
            if (meetingIds == null)
            {
                return;
            }

            var connection = DatabaseWrapper.GetPersonalSQLiteConnection();
            if (connection == null)
            {
                return;
            }
            var cmd = new System.Data.SQLite.SQLiteCommand(connection);
            System.Data.SQLite.SQLiteTransaction trans = connection.BeginTransaction();
            cmd.Transaction = trans;

            foreach (string id in meetingIds)
            {
                cmd.CommandText = string.Format("DELETE FROM {0} WHERE {1}=@{1}", DB_TableMeetingLog, DB_FieldMeetingId);
                // Clearing is needed because the command is reused and AddWithValue would
                // otherwise pile up parameters with the same name.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue(DB_FieldMeetingId, id);
                cmd.ExecuteNonQuery();
            }
            trans.Commit();
        }

        // 获取所有日志
        public static List<JMMeetingLog> DB_SelectAllMeetingLog()
        {
            // Returns an empty list when there is no connection. Rows read before an exception
            // stay in the returned list.
            List<JMMeetingLog> logs = new List<JMMeetingLog>();
            var connection = DatabaseWrapper.GetPersonalSQLiteConnection();
            if (connection == null)
            {
                return logs;
            }

            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(connection);
            cmd.CommandText = string.Format("SELECT * FROM {0}", DB_TableMeetingLog);

            try
            {
                using (var reader = cmd.ExecuteReader())
                while (reader.Read())
                {
                    var log = new JMMeetingLog(reader[DB_FieldMeetingId].ToString());
                    // A NULL column comes back as DBNull, whose ToString is the empty string, so a
                    // null Uuid saved earlier reads back as empty, which the IsNullOrEmpty checks
                    // treat the same.
                    log.Uuid = reader[DB_FieldUuid].ToString();
                    log.Password = reader[DB_FieldPassword].ToString();
                    log.CreatorName = reader[DB_FieldCreatorName].ToString();
                    string title = reader[DB_FieldTitle].ToString();
                    if (string.IsNullOrEmpty(title))
                    {
                        log.Title = string.Format(Strings.SomeoneMeetingFormat, log.CreatorName);
                    }
                    else
                    {
                        log.Title = title;
                    }
                    log.CreatorUid = reader[DB_FieldCreatorUid].ToString();
                    log.State = System.Convert.ToInt32(reader[DB_FieldState]);
                    // Uuid was assigned first, so these setters rebuild TimeString in the range
                    // form when a Uuid exists.
                    log.StartTime = System.Convert.ToInt64(reader[DB_FieldStartTime]);
                    log.Duration = System.Convert.ToInt32(reader[DB_FieldDuration]);
                    log.JoinedDuration = System.Convert.ToInt32(reader[DB_FieldJoinedDuration]);
                    // Booleans are stored as integers, and only 1 counts as true.
                    log.CanJoinBeforeHost = System.Convert.ToInt32(reader[DB_FieldCanJoinBeforeHost]) == 1;
                    log.HostVideoOpen = System.Convert.ToInt32(reader[DB_FieldHostVideoOpen]) == 1;
                    log.LastJoinTime = System.Convert.ToInt64(reader[DB_FieldLastJoinTime]);
                    logs.Add(log);
                }
            }
            catch (Exception e)
            {
            }
            return logs;
        }

        /// <summary>
        /// Called at both ticks, the fifteen-minute mark and the start, each time with this
        /// instance.
        /// </summary>
        private void LogTimerTicked(JMMeetingLog log)
        {
            MeetingReminderWindow.ShowMeetingReminderWindow(log);
        }

        /// <summary>
        /// Updates only the given columns of one row. Each key becomes both a column name and a
        /// parameter name. It returns the number of affected rows, or -1 when there is no
        /// connection.
        /// </summary>
        public static int DB_Update(string meetingId, Dictionary<string, object> keyValues)
        {
            var connection = DatabaseWrapper.GetPersonalSQLiteConnection();
            if (connection == null)
            {
                return -1;
            }

            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(connection);
            string keyParam = "";
            // Example: keys title and state give "title=@title,state=@state". An empty dictionary
            // leaves the SET list empty, so at least one key is expected.
            foreach (var key in keyValues.Keys)
            {
                if (string.IsNullOrEmpty(keyParam))
                {
                    keyParam = string.Format("{0}=@{1}", key, key);
                }
                else
                {
                    keyParam += "," + string.Format("{0}=@{1}", key, key);
                }
                cmd.Parameters.AddWithValue(key, keyValues[key]);
            }
            // The WHERE value uses its own parameter name so that it cannot clash with a meetingId
            // key in the dictionary.
            cmd.CommandText = string.Format("UPDATE {0} Set {1} WHERE {2}=@whereMeetingId", DB_TableMeetingLog, keyParam, DB_FieldMeetingId);
            cmd.Parameters.AddWithValue("whereMeetingId", meetingId);
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns false only when no connection is available; otherwise it returns true after the
        /// statement runs.
        /// </summary>
        public bool DB_AddOrUpdate()
        {
            var connection = DatabaseWrapper.GetPersonalSQLiteConnection();
            if (connection == null)
            {
                return false;
            }

            var cmd = new System.Data.SQLite.SQLiteCommand(connection);
            DB_AddOrUpdate(cmd);
            return true;
        }
        
        /// <summary>
        /// Saves the record as an insert or an update keyed by MeetingId. The same command may be
        /// shared by a batch transaction.
        /// </summary>
        private void DB_AddOrUpdate(System.Data.SQLite.SQLiteCommand cmd)
        {
            if (cmd == null)
            {
                return;
            }

            // Clearing removes parameters left over from a batch item or an earlier statement
            // before the count query binds its own.
            cmd.Parameters.Clear();
            cmd.CommandText = string.Format("SELECT COUNT(*) FROM {0} WHERE {1}=@{1}", DB_TableMeetingLog, DB_FieldMeetingId);
            cmd.Parameters.AddWithValue(DB_FieldMeetingId, MeetingId);
            int count = System.Convert.ToInt32(cmd.ExecuteScalar());
            cmd.Parameters.Clear();
            // An existing row is updated in place. joinedDuration and lastJoinTime are written
            // only when positive, so zero values keep what is already stored.
            if (count != 0)
            {
                cmd.CommandText =
                    string.Format("UPDATE {0} SET", DB_TableMeetingLog) +
                    string.Format(" {0}=@{1},", DB_FieldUuid, DB_FieldUuid) +
                    string.Format(" {0}=@{1},", DB_FieldPassword, DB_FieldPassword) +
                    string.Format(" {0}=@{1},", DB_FieldTitle, DB_FieldTitle) +
                    string.Format(" {0}=@{1},", DB_FieldCreatorUid, DB_FieldCreatorUid) +
                    string.Format(" {0}=@{1},", DB_FieldCreatorName, DB_FieldCreatorName) +
                    string.Format(" {0}=@{1},", DB_FieldStartTime, DB_FieldStartTime) +
                    string.Format(" {0}=@{1},", DB_FieldDuration, DB_FieldDuration) +
                    (JoinedDuration > 0 ? string.Format(" {0}=@{1},", DB_FieldJoinedDuration, DB_FieldJoinedDuration) : "") +
                    string.Format(" {0}=@{1},", DB_FieldCanJoinBeforeHost, DB_FieldCanJoinBeforeHost) +
                    string.Format(" {0}=@{1},", DB_FieldHostVideoOpen, DB_FieldHostVideoOpen) +
                    string.Format(" {0}=@{1} ", DB_FieldState, DB_FieldState) +
                    (LastJoinTime > 0 ? string.Format(" ,{0}=@{1} ", DB_FieldLastJoinTime, DB_FieldLastJoinTime) : "") +
                    string.Format("WHERE {0}=@{1}", DB_FieldMeetingId, DB_FieldMeetingId);
            }
            else
            {
                // A new row binds every column positionally, in the order that CreateTable
                // defines. The ALTER below also appends lastJoinTime last, so older tables keep
                // the same order.
                cmd.CommandText = 
                    string.Format("INSERT INTO {0} VALUES ", DB_TableMeetingLog) +
                    string.Format("(@{0},@{1},@{2},@{3},@{4},@{5},@{6},@{7}", 
                                DB_FieldMeetingId, DB_FieldUuid, DB_FieldPassword, DB_FieldTitle, DB_FieldCreatorUid, DB_FieldCreatorName, DB_FieldStartTime, DB_FieldDuration) +
                    string.Format(",@{0},@{1},@{2},@{3},@{4})", 
                                DB_FieldJoinedDuration, DB_FieldCanJoinBeforeHost, DB_FieldHostVideoOpen, DB_FieldState, DB_FieldLastJoinTime);
            }
            
            // All thirteen values are bound for both forms. The update uses meetingId in its WHERE
            // clause.
            cmd.Parameters.AddWithValue(DB_FieldMeetingId, MeetingId);
            cmd.Parameters.AddWithValue(DB_FieldUuid, Uuid);
            cmd.Parameters.AddWithValue(DB_FieldPassword, Password);
            cmd.Parameters.AddWithValue(DB_FieldTitle, Title);
            cmd.Parameters.AddWithValue(DB_FieldCreatorUid, CreatorUid);
            cmd.Parameters.AddWithValue(DB_FieldCreatorName, CreatorName);
            cmd.Parameters.AddWithValue(DB_FieldStartTime, StartTime);
            cmd.Parameters.AddWithValue(DB_FieldDuration, Duration);
            // Negative values are stored as 0, matching the integer columns and the positive-only
            // update rule.
            cmd.Parameters.AddWithValue(DB_FieldJoinedDuration, Math.Max(JoinedDuration, 0));
            cmd.Parameters.AddWithValue(DB_FieldCanJoinBeforeHost, CanJoinBeforeHost ? 1 : 0);
            cmd.Parameters.AddWithValue(DB_FieldHostVideoOpen, HostVideoOpen ? 1 : 0);
            cmd.Parameters.AddWithValue(DB_FieldState, State);
            cmd.Parameters.AddWithValue(DB_FieldLastJoinTime, LastJoinTime > 0 ? LastJoinTime : 0);

            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs before every save path through the data constructors, so the table and its newest
        /// column exist first.
        /// </summary>
        private void CreateTable()
        {
            var connection = DatabaseWrapper.GetPersonalSQLiteConnection();
            if (connection == null)
            {
                return;
            }

            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(connection);
            // meetingId is the primary key, which is why DB_AddOrUpdate looks up rows by it alone.
            cmd.CommandText =
                string.Format("CREATE TABLE IF NOT EXISTS {0}", DB_TableMeetingLog) +
                string.Format("({0} varchar PRIMARY KEY, {1} varchar, ", DB_FieldMeetingId, DB_FieldUuid) +
                string.Format("{0} varchar, {1} varchar, {2} varchar, ", DB_FieldPassword, DB_FieldTitle, DB_FieldCreatorUid) +
                string.Format("{0} varchar, {1} int64, {2} int, {3} int,", DB_FieldCreatorName, DB_FieldStartTime, DB_FieldDuration, DB_FieldJoinedDuration) +
                string.Format("{0} int, {1} int, {2} int, {3} int64)", DB_FieldCanJoinBeforeHost, DB_FieldHostVideoOpen, DB_FieldState, DB_FieldLastJoinTime);
            cmd.ExecuteNonQuery();

            // Checks whether the stored CREATE statement mentions lastJoinTime. Tables created
            // before that column existed fail this check.
            cmd.CommandText = string.Format("SELECT Count(*) FROM sqlite_master WHERE name='{0}' and sql like '%{1}%'", DB_TableMeetingLog, DB_FieldLastJoinTime);
            if (System.Convert.ToInt32(cmd.ExecuteScalar()) == 0)
            {
                // Adds the missing column with default 0, so old rows read back a LastJoinTime of
                // 0.
                cmd.CommandText = string.Format("ALTER TABLE {0} ADD COLUMN {1} int64 DEFAULT 0", DB_TableMeetingLog, DB_FieldLastJoinTime);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
