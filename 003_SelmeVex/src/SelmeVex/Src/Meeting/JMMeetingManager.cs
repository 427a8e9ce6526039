/*
 * Drives one conference engine for the app: it starts, joins and rejoins live meetings through
 * JMMeeting objects, and keeps meeting logs in a local database and three observable lists in step
 * with the server. Most SDK calls return an operation id at once. The caller's callback or the
 * reserve info sent is stored in a dictionary under that id, and the matching on...Result method
 * looks it up, uses it and removes it. Init must run before anything that touches the engine or
 * the joined list. Edits pass through EditData, which updates the ordered list, then the raw list,
 * then rebuilds the upcoming list, and finally raises MeetingDataChanged.
 */
using JCSDK;
using static JCSDK.JCConference;
using SelmeVex.Src.CustomControls;
using SelmeVex.Utils;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace SelmeVex.Src.Meeting
{
    /// <summary>
    /// The engine created in Init is given this object as its callback target, so the SDK calls
    /// every on... method below. Live-meeting events are forwarded to the first entry of the joined
    /// list.
    /// </summary>
    class JMMeetingManager : JCConferenceCallback
    {
        /// <summary>
        /// Created once by Init and set back to null by Destroy. Every query, reserve and term
        /// request goes through it.
        /// </summary>
        private JCConference _confEngine;

        /// <summary>
        /// Created in Init, so it is null until Init runs. A meeting is added only when its start
        /// or join call returns true. It is removed when a join fails or a leave event arrives. The
        /// InMeeting checks keep the start and join methods from adding a second meeting.
        /// </summary>
        private List<JMMeeting> _joinedMeetingList;

        /// <summary>
        /// Created lazily by Shared and never reset.
        /// </summary>
        private static JMMeetingManager _manager;

        /// <summary>
        /// Raised after the raw and ordered log lists change, so views can refresh.
        /// </summary>
        public Action MeetingDataChanged;

        public int MaxResolution = -1;

        /// <summary>
        /// Callbacks waiting for onQueryGoingConfResult, keyed by the operation id from
        /// QueryGoingConf.
        /// </summary>
        private Dictionary<int, QueryMeetingCallback> m_queryMeetingCallbacks = new Dictionary<int, QueryMeetingCallback>();

        /// <summary>
        /// Server timestamp from the last successful refresh, passed to RefreshReservedConf so only
        /// changes are fetched. A value of 0 (the start value, also set by Clear) makes
        /// onRefreshReservedConfResult treat the add list as the full set.
        /// </summary>
        private long m_lastUpdateTime;

        /// <summary>
        /// The reserve info sent by Schedule or EditSchedule, kept until the result arrives so that
        /// what was sent can be saved together with the server-assigned number and uuid.
        /// </summary>
        private Dictionary<int, JCConferenceReserveInfo> m_reserveInfoCaches = new Dictionary<int, JCConferenceReserveInfo>();

        /// <summary>
        /// Caller callbacks for Schedule and EditSchedule. They are invoked with the saved log, or
        /// with null on failure.
        /// </summary>
        private Dictionary<int, Action<JMMeetingLog>> m_callbackCaches = new Dictionary<int, Action<JMMeetingLog>>();

        /// <summary>
        /// Unordered list of all meeting logs loaded from the database. RefreshMeetingLog and the
        /// refresh result replace it with a new instance.
        /// </summary>
        private ObservableCollection<JMMeetingLog> m_meetingLogDataSource = new ObservableCollection<JMMeetingLog>();

        /// <summary>
        /// Flattened display list: a date header entry per day, followed by that day's logs, newest
        /// first. Each day's first log has IsTop set and its last log has IsBottom set.
        /// </summary>
        private ObservableCollection<JMMeetingLog> m_orderedMeetingLogDataSource = new ObservableCollection<JMMeetingLog>();

        /// <summary>
        /// Only the header entries of the ordered list. It stays null until UpdateOrderedData runs,
        /// and AdditemToOrderedData does nothing while it is null.
        /// </summary>
        private ObservableCollection<JMMeetingLog> m_DateLog;

        /// <summary>
        /// Callbacks waiting for onQuerySingleConfResult, keyed by the operation id from
        /// QuerySingleConf.
        /// </summary>
        private Dictionary<int, QueryScheduleCallback> m_queryScheduleCallbacks = new Dictionary<int, QueryScheduleCallback>();

        /// <summary>
        /// Today's scheduled, non-terminated logs in ascending start order.
        /// CreateOrUpdateUpcomingDateSource rebuilds it.
        /// </summary>
        private ObservableCollection<JMMeetingLog> m_upcomingMeetingDataSource = new ObservableCollection<JMMeetingLog>();

        /// <summary>
        /// Invoked with the meeting id after DeleteMeetingLog removes a log.
        /// </summary>
        public Action<string> DeleteAction;

        /// <summary>
        /// Private, so the only instance is the one handed out by Shared.
        /// </summary>
        private JMMeetingManager()
        {
        }

        /// <summary>
        /// Lazily creates the single instance on first access. There is no locking, so the first
        /// access should happen on one thread.
        /// </summary>
        public static JMMeetingManager Shared
        {
            get
            {
                if (_manager != null)
                {
                    return _manager;
                }
                _manager = new JMMeetingManager();
                return _manager;
            }
        }

        /// <summary>
        /// Does nothing once the engine exists. Otherwise it creates the engine from the shared
        /// client and media device and gives it a fresh, empty joined list.
        /// </summary>
        public void Init()
        {
            if (_confEngine != null)
            {
                return;
            }
            _confEngine = JCConference.Create(JCManager.Shared().Client, JCManager.Shared().MediaDevice, this);
            _confEngine.SetUserUid(true);
            _joinedMeetingList = new List<JMMeeting>();
        }

        /// <summary>
        /// Releases the engine through the static Destroy and clears the field, so a later Init
        /// builds a new engine and a new empty joined list.
        /// </summary>
        public void Destroy()
        {
            if (_confEngine != null)
            {
                JCConference.Destroy();
                _confEngine = null;
            }
        }

        /// <summary>
        /// Resets the pending-operation caches, the raw log list and the upcoming list. It sets
        /// m_lastUpdateTime to 0 so the next refresh is a full sync. The ordered list and the date
        /// headers are left as they are.
        /// </summary>
        public void Clear()
        {
            m_queryMeetingCallbacks.Clear();
            m_reserveInfoCaches.Clear();
            m_callbackCaches.Clear();
            m_meetingLogDataSource.Clear();
            m_queryScheduleCallbacks.Clear();
            m_lastUpdateTime = 0;
            ClearUpcomingDateSource();
        }

        #region Meeting

        /// <summary>
        /// An operation id of -1 means the query was not issued, and the callback is invoked at
        /// once with result false. Otherwise the callback is stored and later run by
        /// onQueryGoingConfResult. With a null callback nothing is stored.
        /// </summary>
        public void QueryMeeting(string meetingId, QueryMeetingCallback callback)
        {
            int operationId = _confEngine.QueryGoingConf(meetingId);

            if (operationId != -1 && callback != null)
            {
                m_queryMeetingCallbacks.Add(operationId, callback);
            }
            else if (operationId == -1 && callback != null)
            {
                callback(false, 0, null, null);
            }
        }
        /// <summary>
        /// True while any meeting from a start, join or rejoin call has not yet been removed by a
        /// leave or failed-join event.
        /// </summary>
        public bool InMeeting()
        {
            if (_joinedMeetingList.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Refuses while already in a meeting and shows a warning over the most recent meeting's
        /// window. Otherwise it starts a new meeting under the account nickname and records it only
        /// if starting succeeded.
        /// </summary>
        public bool StartMeeting()
        {
            if (InMeeting())
            {
                MessageWindow.ShowWarningOnWindow(_joinedMeetingList.Last().MeetingWindow, Strings.Get("STRING_YouAreInMeeting"));
                return false;
            }
            JMMeeting meeting = new JMMeeting(_confEngine);
            bool result = meeting.StartMeetingAndShowWindow(JCAccountManager.Shared.Nickname);
            if (result)
            {
                _joinedMeetingList.Add(meeting);
            }
            return result;
        }

        /// <summary>
        /// Same as the parameterless start, but the presetting is attached before starting and its
        /// display name is used.
        /// </summary>
        public bool StartMeeting(JMPresetting presetting)
        {
            if (InMeeting())
            {
                MessageWindow.ShowWarningOnWindow(_joinedMeetingList.Last().MeetingWindow, Strings.Get("STRING_YouAreInMeeting"));
                return false;
            }
            JMMeeting meeting = new JMMeeting(_confEngine);
            meeting.Presetting = presetting;
            bool result =  meeting.StartMeetingAndShowWindow(presetting.DisplayName);
            if (result)
            {
                _joinedMeetingList.Add(meeting);
            }
            return result;
        }

        /// <summary>
        /// Returns false for an empty id or when already in a meeting. Hyphens are stripped, so
        /// "123-456-789" becomes "123456789". An empty display name falls back to the account
        /// nickname. A presetting carrying the name and password is attached before joining.
        /// </summary>
        public bool JoinMeeting(string meetingId, string meetingPwd, string displayName)
        {
            if (string.IsNullOrEmpty(meetingId))
            {
                return false;
            }

            if (InMeeting())
            {
                MessageWindow.ShowWarningOnWindow(_joinedMeetingList.Last().MeetingWindow, Strings.Get("STRING_YouAreInMeeting"));
                return false;
            }

            if (meetingId.Contains("-"))
            {
                meetingId = meetingId.Replace("-", "");
            }

            JMMeeting meeting = new JMMeeting(_confEngine);

            if (string.IsNullOrEmpty(displayName))
            {
                displayName = JCAccountManager.Shared.Nickname;
            }

            JMPresetting preseting = new JMPresetting();
            preseting.DisplayName = displayName;
            preseting.Password = meetingPwd;
            meeting.Presetting = preseting;

            bool result = meeting.JoinMeetingAndShowWindow(meetingId, meetingPwd, displayName);
            if (result)
            {
                _joinedMeetingList.Add(meeting);
            }
            return result;
        }

        /// <summary>
        /// Same flow as the other overload, but it uses the caller's presetting object. An empty
        /// DisplayName on that object is overwritten with the nickname, so the change is visible to
        /// the caller.
        /// </summary>
        public bool JoinMeeting(string meetingId, JMPresetting presetting)
        {
            if (string.IsNullOrEmpty(meetingId))
            {
                return false;
            }

            if (InMeeting())
            {
                MessageWindow.ShowWarningOnWindow(_joinedMeetingList.Last().MeetingWindow, Strings.Get("STRING_YouAreInMeeting"));
                return false;
            }

            if (meetingId.Contains("-"))
            {
                meetingId = meetingId.Replace("-", "");
            }

            if (string.IsNullOrEmpty(presetting.DisplayName))
            {
                presetting.DisplayName = JCAccountManager.Shared.Nickname;
            }

            JMMeeting meeting = new JMMeeting(_confEngine);

            meeting.Presetting = presetting;

            bool result = meeting.JoinMeetingAndShowWindow(meetingId, presetting.Password, presetting.DisplayName);
            if (result)
            {
                _joinedMeetingList.Add(meeting);
            }
            return result;
        }

        /// <summary>
        /// Reuses an existing meeting object, so its Presetting must be non-null: the new password
        /// is written into it before joining. The meeting is added to the joined list only on
        /// success.
        /// </summary>
        public bool RejoinMeeting(JMMeeting m, string meetingPwd)
        {
            if (m == null || string.IsNullOrEmpty(m.MeetingId))
            {
                return false;
            }

            if (InMeeting())
            {
                MessageWindow.ShowWarningOnWindow(_joinedMeetingList.Last().MeetingWindow, Strings.Get("STRING_YouAreInMeeting"));
                return false;
            }

            m.Presetting.Password = meetingPwd;

            bool result = m.JoinMeetingAndShowWindow(m.MeetingId, meetingPwd, m.DisplayName);
            if (result)
            {
                _joinedMeetingList.Add(m);
            }
            return result;
        }

        /// <summary>
        /// Only asks each meeting to leave. Entries are removed later in onConferenceLeave, which
        /// also keeps the list unchanged during this loop.
        /// </summary>
        public void LeaveMeeting()
        {
            foreach (var meeting in _joinedMeetingList)
            {
                meeting.Leave();
            }
        }

        /// <summary>
        /// Asks the engine to end the meeting. The result arrives in onConferenceTerm, which does
        /// nothing.
        /// </summary>
        public void TermMeeting(string meetingId)
        {
            _confEngine.Term(meetingId);
        }
        #endregion
        #region Log

        public ObservableCollection<JMMeetingLog> MeetingLogDataSource
        {
            get
            {
                return m_meetingLogDataSource;
            }
        }

        /// <summary>
        /// UpdateOrderedData replaces this collection with a new instance, so anything bound to it
        /// must read the property again after RefreshOrderedData.
        /// </summary>
        public ObservableCollection<JMMeetingLog> OrderedMeetingLogDataSource
        {
            get
            {
                return m_orderedMeetingLogDataSource;
            }
        }

        //根据时间排序
        private void UpdateOrderedData(IEnumerable<JMMeetingLog> modelList)
        {
            // Both collections are rebuilt from scratch. On null or empty input they stay empty
            // but non-null, so AdditemToOrderedData can still add to them.
            m_orderedMeetingLogDataSource = new ObservableCollection<JMMeetingLog>();
            m_DateLog = new ObservableCollection<JMMeetingLog>();
            if (modelList == null || modelList.Count() == 0)
            {
                return;
            }
            DateTime titledDateTime = new DateTime();
            for (int i = 0; i < modelList.Count(); i++)
            {
                var meetingLog = modelList.ElementAt(i);
                // Each log's header timestamp is the last millisecond of its start day. A meeting
                // at 10:00 on a day gets a header at 23:59:59.999 of that same day, so after the
                // descending sort the header sits above all of that day's logs.
                titledDateTime = TimeUtil.Convert2DateTime(meetingLog.StartTime);
                //获取当日最后一秒unix时间戳
                titledDateTime = titledDateTime.Date.AddDays(1).AddMilliseconds(-1);
                long titledTimestamp = (long)TimeUtil.Convert2Timestamp(titledDateTime);
                // Headers are matched by exact timestamp, so each day gets one header however many
                // logs fall on it.
                var titlesLogs = m_DateLog.Where(item => item.StartTime == titledTimestamp);
                if (titlesLogs == null || titlesLogs.Count() == 0)
                {
                    //添加总日志
                    var titledLog = new JMMeetingLog(titledTimestamp);
                    m_DateLog.Add(titledLog);
                    m_orderedMeetingLogDataSource.Add(titledLog);
                }
                // Selection and edge flags are cleared here and set again after sorting.
                meetingLog.IsSelected = false;
                meetingLog.IsTop = meetingLog.IsBottom = false;
                m_orderedMeetingLogDataSource.Add(meetingLog);
            }
            // Sorting newest first places each header directly before its own day's logs.
            m_orderedMeetingLogDataSource = new ObservableCollection<JMMeetingLog>(m_orderedMeetingLogDataSource.OrderByDescending(item => item.StartTime));
            // After sorting, the entry after a header becomes top, and the entry before a header
            // (the previous day's last log) becomes bottom. For example, [H2, a, b, H1, c] marks a
            // top, b bottom, and c top.
            for (int i = 0; i < m_DateLog.Count(); i++)
            {
                int index = m_orderedMeetingLogDataSource.IndexOf(m_DateLog.ElementAt(i));
                if (index != -1)
                {
                    m_orderedMeetingLogDataSource.ElementAt(index + 1).IsTop = true;
                    if (index != 0)
                    {
                        m_orderedMeetingLogDataSource.ElementAt(index - 1).IsBottom = true;
                    }
                }
            }
            // The very last entry closes the oldest day; in the example above c also becomes
            // bottom.
            m_orderedMeetingLogDataSource.Last().IsBottom = true;
        }

        //添加单元格数据
        private void AdditemToOrderedData(JMMeetingLog newlog)
        {
            // Does nothing until the ordered list has been built at least once.
            if (m_DateLog == null)
            {
                return;
            }
            DateTime titledDateTime = TimeUtil.Convert2DateTime(newlog.StartTime);
            // Uses the same end-of-day header timestamp as UpdateOrderedData, so equality with an
            // existing header means the same day.
            titledDateTime = titledDateTime.Date.AddDays(1).AddMilliseconds(-1);
            long titledTimestamp = (long)TimeUtil.Convert2Timestamp(titledDateTime);
            // Collects headers for the new log's day and for all earlier days.
            var titlesLogs = m_DateLog.Where(item => item.StartTime <= titledTimestamp);
            // No such header means the log is older than every listed day, or the list is empty.
            // It is appended at the end under a new header and is both top and bottom.
            if (titlesLogs == null || titlesLogs.Count() == 0)
            {
                //添加总日志
                var titledLog = new JMMeetingLog(titledTimestamp);
                m_DateLog.Add(titledLog);
                m_orderedMeetingLogDataSource.Add(titledLog);
                newlog.IsTop = newlog.IsBottom = true;
                m_orderedMeetingLogDataSource.Add(newlog);
                return;
            }
            // Newest first, so the first header is the closest day on or before the log's day.
            titlesLogs = titlesLogs.OrderByDescending(item => item.StartTime);
            //添加在当天已有日志之前
            if (titlesLogs.First().StartTime == titledTimestamp)
            {
                int index = m_orderedMeetingLogDataSource.IndexOf(titlesLogs.First());
                AdditemToOrderedDataByTitleIndex(index, newlog);
                return;
            }
            //添加在前一天已有日志之后
            int titlesIndex = m_orderedMeetingLogDataSource.IndexOf(titlesLogs.First());
            var titledLog2 = new JMMeetingLog(titledTimestamp);
            m_DateLog.Add(titledLog2);
            m_orderedMeetingLogDataSource.Insert(titlesIndex, titledLog2);
            newlog.IsTop = newlog.IsBottom = true;
            m_orderedMeetingLogDataSource.Insert(titlesIndex + 1, newlog);
            return;
        }

        private void DeleteitemFromOrderedData(string meetingId)
        {
            // The log's index is read before the header removal below shifts positions. The header
            // is therefore at index - 1.
            var log = DequeueMeetingLogFromOrderedDataSource(meetingId);
            int index = m_orderedMeetingLogDataSource.IndexOf(log);
            if (log == null)
            {
                return;
            }
            //当天只有一条数据
            if (log.IsTop && log.IsBottom)
            {
                // The day has no other logs, so its header (directly above) is removed from both
                // the header list and the ordered list.
                m_DateLog.Remove(m_orderedMeetingLogDataSource.ElementAt(index - 1));
                m_orderedMeetingLogDataSource.RemoveAt(index - 1);
            }
            else if (log.IsTop)
            {
                // The first of several logs is leaving, so the next one becomes the day's top.
                m_orderedMeetingLogDataSource.ElementAt(index + 1).IsTop = true;
            }
            else if (log.IsBottom)
            {
                // The last of several logs is leaving, so the previous one becomes the day's
                // bottom.
                m_orderedMeetingLogDataSource.ElementAt(index - 1).IsBottom = true;
            }
            // Removal is by reference, so it still finds the log after a header removal has
            // shifted its index.
            m_orderedMeetingLogDataSource.Remove(log);
        }

        /// <summary>
        /// If the start time is unchanged, the fields are copied into the listed instance, keeping
        /// its position and flags. Otherwise the old entry is removed and newlog itself is inserted
        /// at its new day and position.
        /// </summary>
        private void ChangeDataFromOrderedData(JMMeetingLog newlog)
        {
            var log = DequeueMeetingLogFromOrderedDataSource(newlog.MeetingId);
            if (log == null)
            {
                return;
            }
            //时间不变，更改数据
            if (newlog.StartTime == log.StartTime)
            {
                log.Title = newlog.Title;
                log.StartTime = newlog.StartTime;
                log.Duration = newlog.Duration;
                log.Password = newlog.Password;
                log.CanJoinBeforeHost = newlog.CanJoinBeforeHost;
                log.HostVideoOpen = newlog.HostVideoOpen;
            }
            else
            {
                DeleteitemFromOrderedData(newlog.MeetingId);
                AdditemToOrderedData(newlog);
            }
        }

        /// <summary>
        /// Scans the day's block after its header. It inserts the new log before the first older
        /// log, before the next day's header, or at the very end of the list, and adjusts the top
        /// and bottom flags. Example: block [H, 15:00 top, 09:00 bottom]. A 12:00 log goes before
        /// 09:00 with no flag change. An 08:00 log reaches 09:00 as the last entry, is appended,
        /// and becomes bottom while 09:00 stops being bottom.
        /// </summary>
        private void AdditemToOrderedDataByTitleIndex(int titleindex, JMMeetingLog newlog)
        {
            for (int i = titleindex + 1; i < m_orderedMeetingLogDataSource.Count; i++)
            {
                var log = m_orderedMeetingLogDataSource.ElementAt(i);
                // Reaching the next day's header means the new log is the oldest of its day, so it
                // takes over bottom from the entry before it.
                if (log.IsOnlyTime)
                {
                    m_orderedMeetingLogDataSource.ElementAt(i - 1).IsBottom = false;
                    newlog.IsBottom = true;
                    m_orderedMeetingLogDataSource.Insert(i, newlog);
                    return;
                }
                else
                {
                    if (newlog.StartTime > log.StartTime)
                    {
                        // Inserting ahead of the day's current top moves top to the new log.
                        if (log.IsTop)
                        {
                            newlog.IsTop = true;
                            log.IsTop = false;
                        }
                        m_orderedMeetingLogDataSource.Insert(i, newlog);
                        return;
                    }
                    else
                    {
                        if (i == (m_orderedMeetingLogDataSource.Count - 1))
                        {
                            m_orderedMeetingLogDataSource.ElementAt(i).IsBottom = false;
                            newlog.IsBottom = true;
                            m_orderedMeetingLogDataSource.Add(newlog);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The index refers to the ordered list. Headers are skipped and keep their own IsSelected,
        /// and every other log is deselected except the one at that index.
        /// </summary>
        public void UpdateOrderedDataSelection(int _selectIndex)
        {
            if (m_orderedMeetingLogDataSource.Count() == 0)
            {
                return;
            }
            for (int i = 0; i < m_orderedMeetingLogDataSource.Count(); i++)
            {
                if (!m_orderedMeetingLogDataSource.ElementAt(i).IsOnlyTime)
                {
                    m_orderedMeetingLogDataSource.ElementAt(i).IsSelected = (i == _selectIndex);
                }
            }
        }

        /// <summary>
        /// Rebuilds the ordered list and headers from the current raw list. This replaces the
        /// ordered collection instance.
        /// </summary>
        public void RefreshOrderedData()
        {
            UpdateOrderedData(m_meetingLogDataSource);
        }

        /// <summary>
        /// Returns the first entry with that id without removing it, or null for an empty id or no
        /// match.
        /// </summary>
        public JMMeetingLog DequeueMeetingLogFromOrderedDataSource(string meetingId)
        {
            if (string.IsNullOrEmpty(meetingId))
            {
                return null;
            }
            var logs = m_orderedMeetingLogDataSource.Where(m => m.MeetingId == meetingId);
            if (logs != null && logs.Count() > 0)
            {
                return logs.First();
            }
            return null;
        }

        /// <summary>
        /// Same lookup as the ordered-list version, but over the raw list. It does not remove the
        /// entry.
        /// </summary>
        public JMMeetingLog DequeueMeetingLogFromDataSource(string meetingId)
        {
            if (string.IsNullOrEmpty(meetingId))
            {
                return null;
            }
            var logs = m_meetingLogDataSource.Where(m => m.MeetingId == meetingId);
            if (logs != null && logs.Count() > 0)
            {
                return logs.First();
            }
            return null;
        }

        /// <summary>
        /// Copies the fields into the raw-list instance in place, so bindings to it update. The raw
        /// list has no ordering to maintain.
        /// </summary>
        private void ChangeDataFromDataSource(JMMeetingLog newlog)
        {
            var log = DequeueMeetingLogFromDataSource(newlog.MeetingId);
            if (log == null)
            {
                return;
            }
            log.Title = newlog.Title;
            log.StartTime = newlog.StartTime;
            log.Duration = newlog.Duration;
            log.Password = newlog.Password;
            log.CanJoinBeforeHost = newlog.CanJoinBeforeHost;
            log.HostVideoOpen = newlog.HostVideoOpen;
        }

        /// <summary>
        /// The raw list must be updated before the upcoming list is rebuilt, because the rebuild
        /// reads start times and states from it.
        /// </summary>
        private void EditData(JMMeetingLog meetingLog)
        {
            ChangeDataFromOrderedData(meetingLog);
            ChangeDataFromDataSource(meetingLog);
            CreateOrUpdateUpcomingDateSource();
            MeetingDataChanged?.Invoke();
        }

        /// <summary>
        /// When no members are given, the current user is added as the only member and chairman.
        /// Their phone is put in ExpandInfo as {"phone": userId}, and the creator fields are filled
        /// from it. A -1 operation id triggers callback(null) at once. Otherwise the info and
        /// callback wait for onReserveResult.
        /// </summary>
        public void Schedule(JCConferenceReserveInfo reserveInfo, Action<JMMeetingLog> callback)
        {
            if (reserveInfo.Members == null || reserveInfo.Members.Count == 0)
            {
                JCConferenceReserveMember member = new JCConferenceReserveMember();
                member.Identify = Zenvato.Mtc.MtcUe.Mtc_UeGetUid();
                member.Username = JCAccountManager.Shared.Nickname;
                member.Chairman = true;
                JObject jsonInfo = new JObject();
                jsonInfo.Add("phone", JCManager.Shared().Client.userId);
                member.ExpandInfo = jsonInfo.ToString();
                reserveInfo.Members = new List<JCConferenceReserveMember>();
                reserveInfo.Members.Add(member);
                reserveInfo.Creator = member.Identify;
                reserveInfo.CreatorName = member.Username;
            }
            int operationId = _confEngine.Reserve(reserveInfo);
            if (operationId != -1)
            {
                m_reserveInfoCaches.Add(operationId, reserveInfo);
                if (callback != null)
                {
                    m_callbackCaches.Add(operationId, callback);
                }
            }
            else
            {
                callback(null);
            }
        }

        public void EditSchedule(JCConferenceReserveInfo reserveInfo, Action<JMMeetingLog> callback)
        {
            // Same request and cache flow as Schedule, without the member defaulting. A -1
            // operation id triggers callback(null) at once.
            int operationId = _confEngine.EditReserve(reserveInfo);
            if (operationId != -1)
            {
                m_reserveInfoCaches.Add(operationId, reserveInfo);
                if (callback != null)
                {
                    m_callbackCaches.Add(operationId, callback);
                };
            }
            else
            {
                callback(null);
            }
        }

        /// <summary>
        /// Returns without invoking the callback if a log with this id is already listed. Otherwise
        /// it fetches the schedule, saves and lists the log, rebuilds the upcoming list, and adds
        /// the current user to the reservation. The callback gets the log, or null on failure.
        /// </summary>
        public void AddSchedule(string meetingId, Action<JMMeetingLog> callback)
        {
            if (m_meetingLogDataSource.Any(model => model.MeetingId == meetingId))
            {
                return;
            }
            QueryScheduleCallback qsCallback = (succed, r, reserveInfo) =>
            {
                if (succed && reserveInfo != null)
                {
                    var meetingLog = JMMeetingLog.DB_AddOrUpdateMeetingLog(reserveInfo);
                    if (meetingLog != null)
                    {
                        m_meetingLogDataSource.Add(meetingLog);
                        AdditemToOrderedData(meetingLog);
                        CreateOrUpdateUpcomingDateSource();
                        MeetingDataChanged?.Invoke();
                        JCConferenceReserveMember member = new JCConferenceReserveMember();
                        member.Identify = Zenvato.Mtc.MtcUe.Mtc_UeGetUid();
                        member.Username = JCAccountManager.Shared.Nickname;
                        // The member is added only when the log was saved. The result goes to
                        // onReserveAddMemberResult, which ignores it.
                        _confEngine.ReserveAddMember(meetingId, member);
                    }
                    if (callback != null)
                    {
                        callback(meetingLog);
                    }
                }
                else
                {
                    if (callback != null)
                    {
                        callback(null);
                    }
                }
            };
            QuerySchedule(meetingId, qsCallback);
        }

        public void QuerySchedule(string meetingId, QueryScheduleCallback callback)
        {
            // A -1 operation id invokes the callback at once with false. Otherwise it is run later
            // by onQuerySingleConfResult.
            int operationId = _confEngine.QuerySingleConf(meetingId);
            if (operationId != -1)
            {
                if (callback != null)
                {
                    m_queryScheduleCallbacks.Add(operationId, callback);
                }
            }
            else
            {
                callback(false, 0, null);
            }
        }

        /// <summary>
        /// On success the fetched info is saved and passed through EditData. The callback then
        /// receives the raw-list instance, which is null if the meeting is not listed.
        /// </summary>
        public void QueryScheduleAndUpdate(string meetingId, Action<JMMeetingLog> callback)
        {
            QueryScheduleCallback qsCallback = (result, reason, reserveInfo) =>
            {
                if (result && reserveInfo != null)
                {
                    JMMeetingLog meetingLog = JMMeetingLog.DB_AddOrUpdateMeetingLog(reserveInfo);
                    this.EditData(meetingLog);
                    callback(this.DequeueMeetingLogFromDataSource(meetingId));
                    return;
                }
                callback(null);
            };
            QuerySchedule(meetingId, qsCallback);
        }

        /// <summary>
        /// MemberJoined is reported when deleting is refused because someone is currently in the
        /// meeting.
        /// </summary>
        public enum Reason
        {
            None,
            MemberJoined
        }

        /// <summary>
        /// There are three paths. The creator of a scheduled meeting that has not ended first
        /// checks for participants. The creator of an ended meeting deletes the reservation and
        /// ends the meeting right away. Anyone else, or a log with no uuid, only leaves the
        /// reservation if scheduled and removes the log locally. Local removal order is database,
        /// ordered list, raw list, upcoming list, then the change event, the callback and
        /// DeleteAction.
        /// </summary>
        public void DeleteMeetingLog(JMMeetingLog log, Action<bool, Reason> callback)
        {
            if (!string.IsNullOrEmpty(log.Uuid) && log.CreatorIsMyself)
            {
                // 查询会议是否有参与者
                if (!log.IsTerminated)
                {
                    QueryMeetingCallback qmCallback = (result, reason, confInfo, memberList) =>
                    {
                        // 有参与者 提示并返回
                        if (result && memberList != null && memberList.Count > 0)
                        {
                            callback(false, Reason.MemberJoined);
                            return;
                        }
                        List<string> ids = new List<string> { log.MeetingId };
                        // Delete and term results go to callbacks that do nothing, so local
                        // removal goes ahead without waiting for them.
                        _confEngine.DeleteReserve(ids);
                        TermMeeting(log.MeetingId);

                        JMMeetingLog.DB_DeleteMeetingLog(log.MeetingId);
                        DeleteitemFromOrderedData(log.MeetingId);
                        var dataItem = DequeueMeetingLogFromDataSource(log.MeetingId);
                        if (dataItem != null)
                            m_meetingLogDataSource.Remove(dataItem);
                        CreateOrUpdateUpcomingDateSource();
                        MeetingDataChanged?.Invoke();

                        // 回调
                        if (callback != null)
                        {
                            callback(true, Reason.None);
                        }
                        DeleteAction?.Invoke(dataItem.MeetingId);
                    };

                    QueryMeeting(log.MeetingId, qmCallback);

                    return;
                }

                List<string> ids2 = new List<string> { log.MeetingId };
                _confEngine.DeleteReserve(ids2);
                TermMeeting(log.MeetingId);

                JMMeetingLog.DB_DeleteMeetingLog(log.MeetingId);
                DeleteitemFromOrderedData(log.MeetingId);
                var dataItem2 = DequeueMeetingLogFromDataSource(log.MeetingId);
                if (dataItem2 != null)
                    m_meetingLogDataSource.Remove(dataItem2);
                CreateOrUpdateUpcomingDateSource();
                MeetingDataChanged?.Invoke();

                // 回调
                if (callback != null)
                {
                    callback(true, Reason.None);
                }
                DeleteAction?.Invoke(dataItem2.MeetingId);
                return;
            }

            // A log with no uuid has no server reservation, so only local data is removed.
            if (!string.IsNullOrEmpty(log.Uuid))
            {
                this._confEngine.ReserveRemoveSelf(log.MeetingId);
            }
            JMMeetingLog.DB_DeleteMeetingLog(log.MeetingId);
            this.DeleteitemFromOrderedData(log.MeetingId);
            var dataItem3 = this.DequeueMeetingLogFromDataSource(log.MeetingId);
            if (dataItem3 != null)
                this.m_meetingLogDataSource.Remove(dataItem3);
            CreateOrUpdateUpcomingDateSource();
            MeetingDataChanged?.Invoke();

            // 回调
            if (callback != null)
            {
                callback(true, Reason.None);
            }
            DeleteAction?.Invoke(dataItem3.MeetingId);
        }

        /// <summary>
        /// Chooses the confirmation text by case: local-only log, own ended meeting, own active
        /// meeting (worded as cancelling), or someone else's meeting. The deletion runs only when
        /// OK is pressed.
        /// </summary>
        public void DeleteMeetingLog(JMMeetingLog log, Window owner, Action<bool, Reason> callback)
        {
            if (string.IsNullOrEmpty(log.Uuid))
            {
                if (JMMessageBox.Show(owner, Strings.Get("STRING_SureToDeleteMeeting"), null, MessageBoxButton.OKCancel, Strings.Cancel , Strings.Get("STRING_DeleteMeeting")) == MessageBoxResult.OK)
                {
                    DeleteMeetingLog(log, callback);
                }
            }
            else
            {
                if (log.CreatorIsMyself)
                {
                    string cancelText;
                    string okBtnText;
                    if (log.IsTerminated)
                    {
                        cancelText = Strings.Get("STRING_SureToDeleteMeeting");
                        okBtnText = Strings.DeleteMeeting;
                    }
                    else
                    {
                        cancelText = Strings.YouAreHost;
                        okBtnText = Strings.CancelMeeting;
                    }
                    if (JMMessageBox.Show(owner, cancelText, null, MessageBoxButton.OKCancel, Strings.Cancel, okBtnText) == MessageBoxResult.OK)
                    {
                        DeleteMeetingLog(log, callback);
                    }
                }
                else
                {
                    if (JMMessageBox.Show(owner, Strings.Get("STRING_DeleteMeetingDescription"), null, MessageBoxButton.OKCancel, Strings.Cancel, Strings.Get("STRING_DeleteMeeting")) == MessageBoxResult.OK)
                    {
                        DeleteMeetingLog(log, callback);
                    }
                }
            }
        }

        public void RefreshMeetingLog()
        {
            // The database is read only when the raw list is empty. The incremental server refresh
            // is requested every time.
            if (m_meetingLogDataSource == null || m_meetingLogDataSource.Count == 0)
            {
                m_meetingLogDataSource = new ObservableCollection<JMMeetingLog>(JMMeetingLog.DB_SelectAllMeetingLog());
                CreateOrUpdateUpcomingDateSource();
            }
            _confEngine.RefreshReservedConf(m_lastUpdateTime);
        }

        #endregion
        #region UpcomingMeetingModel

        public ObservableCollection<JMMeetingLog> UpcomingMeetingDateSource
        {
            get
            {
                return m_upcomingMeetingDataSource;
            }
        }

        /// <summary>
        /// Each timer is stopped and upcoming selection cleared before the entries leave the list.
        /// </summary>
        private void ClearUpcomingDateSource()
        {
            foreach (var data in m_upcomingMeetingDataSource)
            {
                data.StopTimer();
                data.IsUpcomingSelected = false;
            }
            m_upcomingMeetingDataSource.Clear();
        }

        /// <summary>
        /// Rebuilds the upcoming list from the raw list.
        /// </summary>
        public void CreateOrUpdateUpcomingDateSource()
        {
            if (m_meetingLogDataSource == null)
            {
                return;
            }
            ClearUpcomingDateSource();
            for (int i = 0; i < m_meetingLogDataSource.Count(); i++)
            {
                if (!m_meetingLogDataSource.ElementAt(i).IsTerminated)
                {
                    // Only logs with a uuid (server reservations) that have not ended count. The
                    // timer starts for every such log whatever its day, but only logs starting
                    // today are added.
                    if (!String.IsNullOrEmpty(m_meetingLogDataSource.ElementAt(i).Uuid))
                    {
                        DateTime logDateTime = TimeUtil.Convert2DateTime(m_meetingLogDataSource.ElementAt(i).StartTime);
                        m_meetingLogDataSource.ElementAt(i).StartTimer();
                        if (logDateTime.Date == DateTime.Now.Date)
                        {
                            m_upcomingMeetingDataSource.Add(m_meetingLogDataSource.ElementAt(i));
                        }
                    }
                }
            }
            // The sorted result is a new instance, so listeners must re-read
            // UpcomingMeetingDateSource when UpcomingDateSourceChanged fires.
            m_upcomingMeetingDataSource = new ObservableCollection<JMMeetingLog>(m_upcomingMeetingDataSource.OrderBy(item => item.StartTime));
            UpcomingDateSourceChanged?.Invoke();
        }

        public Action UpcomingDateSourceChanged;

        #endregion

        #region SDK Callback

        /// <summary>
        /// On success the cached info receives the server's conference number and uuid, and is then
        /// saved and added to both lists. On failure with reason 19 a fixed warning dialog is
        /// shown. Either way, a waiting callback gets the log or null and is then removed.
        /// </summary>
        public void onReserveResult(int operationId, bool succ, int reason, JCConferenceReserveInfo reserveInfo)
        {
            JMMeetingLog meetingLog = null;
            if (succ)
            {
                if (m_reserveInfoCaches.ContainsKey(operationId))
                {
                    JCConferenceReserveInfo newReserveInfo = m_reserveInfoCaches[operationId];
                    newReserveInfo.ConfNumber = reserveInfo.ConfNumber;
                    newReserveInfo.Uuid = reserveInfo.Uuid;
                    meetingLog = JMMeetingLog.DB_AddOrUpdateMeetingLog(newReserveInfo);
                    if (meetingLog != null)
                    {
                        AdditemToOrderedData(meetingLog);
                        m_meetingLogDataSource.Add(meetingLog);
                        CreateOrUpdateUpcomingDateSource();
                        MeetingDataChanged?.Invoke();
                    }
                    m_reserveInfoCaches.Remove(operationId);
                }
            }
            else
            {
                if (reason == 19)
                {
                    JMMessageBox.Show(null, "您尚未完成实名认证，请登录手机端 App 完成实名认证后才能使用示例云会议服务", "安全提示", MessageBoxButton.OK, Strings.OK);
                }
            }
            if (m_callbackCaches.ContainsKey(operationId))
            {
                m_callbackCaches[operationId](meetingLog);
                m_callbackCaches.Remove(operationId);
            }
        }

        /// <summary>
        /// On success the cached info is saved and applied through EditData. A waiting callback
        /// gets the log, or null on failure.
        /// </summary>
        public void onEditReserveResult(int operationId, bool succ, int reason)
        {
            JMMeetingLog meetingLog = null;
            if (succ)
            {
                if (m_reserveInfoCaches.ContainsKey(operationId))
                {
                    meetingLog = JMMeetingLog.DB_AddOrUpdateMeetingLog(m_reserveInfoCaches[operationId]);
                    if (meetingLog != null)
                    {
                        EditData(meetingLog);
                    }
                    m_reserveInfoCaches.Remove(operationId);
                }
            }
            if (m_callbackCaches.ContainsKey(operationId))
            {
                m_callbackCaches[operationId](meetingLog);
                m_callbackCaches.Remove(operationId);
            }
        }

        public void onDeleteReserveResult(int operationId, bool succ, int reason)
        {

        }

        public void onReserveAddMemberResult(int operationId, bool succ, int reason)
        {

        }

        public void onReserveRemoveSelfResult(int operationId, bool succ, int reason)
        {

        }

        public void onCancelReserveResult(int operationId, bool succ, int reason)
        {

        }

        /// <summary>
        /// Runs and removes the callback stored by QuerySchedule.
        /// </summary>
        public void onQuerySingleConfResult(int operationId, bool result, int reason, JCConferenceReserveInfo reserveInfo)
        {
            if (m_queryScheduleCallbacks.ContainsKey(operationId))
            {
                m_queryScheduleCallbacks[operationId](result, reason, reserveInfo);
                m_queryScheduleCallbacks.Remove(operationId);
            }
        }

        public delegate void QueryScheduleCallback(bool result, int reason, JCConferenceReserveInfo reserveInfo);

        /// <summary>
        /// With a non-empty add list on the first sync (m_lastUpdateTime 0), every local scheduled
        /// log not in that list is deleted from the database, since the list is the full set. Added
        /// and updated entries are then upserted and removed ids deleted. If anything changed, the
        /// raw list is reloaded and the upcoming list rebuilt. The ordered list is left for
        /// RefreshOrderedData.
        /// </summary>
        public void onRefreshReservedConfResult(int operationId, bool succ, int reason, long lastUpdateTime, List<JCConferenceReserveInfo> add, List<JCConferenceReserveInfo> update, List<string> remove)
        {
            if (!succ)
            {
                return;
            }
            bool isFirstQuery = false;
            if (add != null && add.Count > 0)
            {
                if (m_lastUpdateTime == 0)
                {
                    List<string> deletedMeetingIds = new List<string>();
                    foreach (var meetingLog in m_meetingLogDataSource)
                    {
                        if (!string.IsNullOrEmpty(meetingLog.Uuid) && !add.Any(m => m.ConfNumber == meetingLog.MeetingId))
                        {
                            deletedMeetingIds.Add(meetingLog.MeetingId);
                        }
                    }
                    JMMeetingLog.DB_DeleteMeetingLogs(deletedMeetingIds);
                }
                JMMeetingLog.DB_AddOrUpdateMeetingLogs(add);
                isFirstQuery = true;
            }
            if (update != null && update.Count > 0)
            {
                JMMeetingLog.DB_AddOrUpdateMeetingLogs(update);
                isFirstQuery = true;
            }
            if (remove != null && remove.Count > 0)
            {
                JMMeetingLog.DB_DeleteMeetingLogs(remove);
                isFirstQuery = true;
            }
            if (isFirstQuery)
            {
                m_meetingLogDataSource = new ObservableCollection<JMMeetingLog>(JMMeetingLog.DB_SelectAllMeetingLog());
                // If the database gives back nothing, the raw list is built in memory from the add
                // entries.
                if (m_meetingLogDataSource.Count == 0 && add != null)
                {
                    var tmpLogs = new List<JMMeetingLog>();
                    foreach (var info in add)
                    {
                        tmpLogs.Add(new JMMeetingLog(info));
                    }
                    if (tmpLogs.Count != 0)
                    {
                        m_meetingLogDataSource = new ObservableCollection<JMMeetingLog>(tmpLogs);
                    }
                }
                CreateOrUpdateUpcomingDateSource();
            }
            // Saved on every successful result so the next request only asks for newer changes.
            m_lastUpdateTime = lastUpdateTime;
        }

        public void onReserveConfStart(JCConferenceReserveInfo reserveInfo)
        {

        }

        public void onReserveConfStateChanged(JCConferenceReserveInfo reserveInfo, JCConferenceReserveInfoChangeType changeType)
        {

        }

        public void onQueryReservedConfResult(int operationId, bool result, int reason, JCConferenceQueryConfResult confResult)
        {

        }

        /// <summary>
        /// Runs and removes the callback stored by QueryMeeting.
        /// </summary>
        public void onQueryGoingConfResult(int operationId, bool result, int reason, JCConferenceInfo confInfo, List<JCConferenceParticipant> memberList)
        {
            if (m_queryMeetingCallbacks.ContainsKey(operationId))
            {
                m_queryMeetingCallbacks[operationId](result, reason, confInfo, memberList);
                m_queryMeetingCallbacks.Remove(operationId);
            }
        }

        /// <summary>
        /// Applies to the first joined meeting. On success a scheduled meeting not yet listed is
        /// fetched through AddSchedule; an unscheduled one gets a log built from the conference
        /// info and saved. Either way the join time is recorded, and an already listed log just
        /// gets a new join time and its timer stopped. On failure the meeting is dropped from the
        /// joined list, and a kick marks its log as ended.
        /// </summary>
        public void onConferenceJoin(bool result, int reason)
        {
            JMMeeting meeting = _joinedMeetingList.First();
            if (meeting != null)
            {
                meeting.JoinEvent(result, reason);
                if (result)
                {
                    if (!m_meetingLogDataSource.Any(model => model.MeetingId == meeting.ConfInfo.ConfNumber))
                    {
                        if (!String.IsNullOrEmpty(meeting.ConfInfo.ConfUuid))
                        {
                            AddSchedule(meeting.ConfInfo.ConfNumber, log =>
                            {
                                if (log != null)
                                {
                                    log.StopTimer();
                                    log.LastJoinTime = (long)TimeUtil.Convert2Timestamp(DateTime.Now);
                                    log.DB_AddOrUpdate();
                                }
                            });
                        }
                        else
                        {
                            JMMeetingLog meetingLog = JMMeetingLog.DB_AddOrUpdateMeetingLog(meeting.ConfInfo);
                            if (meetingLog != null)
                            {
                                meetingLog.LastJoinTime = (long)TimeUtil.Convert2Timestamp(DateTime.Now);
                                meetingLog.DB_AddOrUpdate();
                                AdditemToOrderedData(meetingLog);
                                m_meetingLogDataSource.Add(meetingLog);
                                MeetingDataChanged?.Invoke();
                            }
                        }
                    }
                    else
                    {
                        JMMeetingLog meetingLog = this.DequeueMeetingLogFromDataSource(meeting.ConfInfo.ConfNumber);
                        meetingLog.LastJoinTime = (long)TimeUtil.Convert2Timestamp(DateTime.Now);
                        meetingLog.DB_AddOrUpdate();
                        meetingLog.StopTimer();
                    }
                }
                else
                {
                    _joinedMeetingList.Remove(meeting);
                    // 会议被会主踢出
                    if (reason == (int)JCConferenceReason.JCConferenceReasonKickout || reason == (int)JCConferenceReason.JCConferenceReasonKickoutExpired)
                    {
                        JMMeetingLog log = DequeueMeetingLogFromDataSource(meeting.MeetingId);
                        if (log != null)
                        {
                            log.State = (int)JMMeetingState.DidTerminate;
                            log.DB_AddOrUpdate();
                            // The upcoming list is rebuilt only when it holds this log, which is
                            // now ended and will be left out.
                            if (m_upcomingMeetingDataSource.Contains(log))
                            {
                                CreateOrUpdateUpcomingDateSource();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The first joined meeting handles the leave event and is dropped from the list. Its
        /// joined time is added to the log's total, for example 600 + 300 gives 900. An ended
        /// meeting marks the log as ended. A still-scheduled log gets its timer started again.
        /// </summary>
        public void onConferenceLeave(int reason)
        {
            JMMeeting meeting = _joinedMeetingList.First();
            if (meeting != null)
            {
                meeting.LeaveEvent(reason);
                _joinedMeetingList.Remove(meeting);
                JMMeetingLog log = DequeueMeetingLogFromDataSource(meeting.MeetingId);
                if (log != null)
                {
                    log.JoinedDuration += meeting.JoinedDuration;
                    if (meeting.State == JMMeetingState.DidTerminate)
                    {
                        log.State = (int)JMMeetingState.DidTerminate;
                        if (m_upcomingMeetingDataSource.Contains(log))
                        {
                            CreateOrUpdateUpcomingDateSource();
                        }
                    }
                    log.DB_AddOrUpdate();
                    if (!log.IsTerminated && !String.IsNullOrEmpty(log.Uuid))
                    {
                        log.StartTimer();
                    }
                }
            }
        }

        public void onConferenceTerm(int operationId, bool succ, JCConferenceReason reason)
        {

        }

        public void onConferenceParticipantJoin(JCConferenceParticipant participant)
        {
            // Participant, chat, command and message events below all go to the first joined
            // meeting. The null-conditional call skips forwarding when that entry is null.
            JMMeeting meeting = _joinedMeetingList.First();
            meeting?.ParticipantJoinEvent(participant);
        }

        public void onConferenceParticipantLeft(JCConferenceParticipant participant)
        {
            JMMeeting meeting = _joinedMeetingList.First();
            meeting?.ParticipantLeaveEvent(participant);
        }

        public void onConferenceParticipantUpdate(JCConferenceParticipant participant, JCConferenceParticipantChangedParam changedParam)
        {
            JMMeeting meeting = _joinedMeetingList.First();
            meeting?.ParticipantUpdateEvent(participant, changedParam);
        }

        public void onConferenceParticipantVolumeChanged(List<JCConferenceParticipant> memberList)
        {
            JMMeeting meeting = _joinedMeetingList.First();
            meeting?.ParticipantVolumeChangedEvent(memberList);
        }

        public void onConferenceParticipantNetChanged(List<JCConferenceParticipant> memberList)
        {
            JMMeeting meeting = _joinedMeetingList.First();
            meeting?.ParticipantNetChangedEvent(memberList);
        }

        public void onConferenceCandidatesChanged(List<string> add, List<string> remove)
        {

        }

        public void onUpdateParticipantExpandInfoResult(int operationId, bool succ, int reason)
        {

        }

        public void onCommandReceivedResult(JCConferenceCommandInfo commandInfo)
        {
            JMMeeting meeting = _joinedMeetingList.First();
            meeting?.CommandReceivedEvent(commandInfo);
        }

        public void onMessageReceive(string type, string content, string fromUserId)
        {
            JMMeeting meeting = _joinedMeetingList.First();
            meeting?.MessageReceivedEvent(type, content, fromUserId);
        }

        public void onSendChatInfoResult(int operationId, bool succ, JCConferenceReason reason)
        {
            JMMeeting meeting = _joinedMeetingList.First();
            meeting?.SendChatInfoEvent(operationId, succ, reason);
        }

        public void onChatInfoReceived(string content, string fromUserId, bool publicOrPrivateChat)
        {
            JMMeeting meeting = _joinedMeetingList.First();
            meeting?.ChatInfoReceivedEvent(content, fromUserId, publicOrPrivateChat);
        }

        public void onConferenceStateChange(int state, int oldState)
        {

        }

        public void onChangeChairmanResult(int operationId, bool succ, int reason)
        {

        }

        public void onDelayResult(int operationId, bool succ, int reason)
        {

        }

        public void onExportParticipantsLogResult(int operationId, bool succ, List<JCConferenceParticipantLog> logs)
        {

        }

        public void onImportCandidatesResult(int operationId, bool succ, JCConferenceReason reason)
        {

        }

        public void onInviteReceived(JCConferenceInfo confInfo, JCConferenceParticipant inviter, JCConferenceInviteInfo userInfo)
        {

        }

        public void onInviteResult(int operationId, bool succ, int reason)
        {

        }

        public void onInviteSipUserResult(int operationId, bool result, int reason)
        {

        }

        public void onLockResult(int operationId, bool succ, int reason)
        {

        }

        public delegate void QueryMeetingCallback(bool result, int reason, JCConferenceInfo confInfo, List<JCConferenceParticipant> memberList);
        #endregion
    }
}
