/*
 * Displays live conference statistics for one meeting in a tabbed window. Start binds a meeting,
 * refreshes once, then a one-second timer keeps refreshing. Each refresh parses the statistics
 * JSON from the meeting's conference engine and fills only the selected tab's text box. Stop, also
 * run when the window closes, unbinds the meeting and closes the timer.
 */
using System;
using System.Linq;

using System.Windows;
using System.ComponentModel;

using JCSDK;
using System.Windows.Controls;
using System.Threading;
using System.Timers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SelmeVex.Src.Meeting.UI
{
    public partial class MeetingStatisticsWindow : Window
    {
        private JMMeeting _meeting = null;
        private System.Timers.Timer _tmrRefresh = null;

        private const double REFRESH_INTERVAL = 1000;

        public MeetingStatisticsWindow()
        {
            InitializeComponent();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            this.Stop();
            base.OnClosing(e);
        }

        public void Stop()
        {
            this._meeting = null;
            if (_tmrRefresh != null)
            {
                _tmrRefresh.Close();
                _tmrRefresh = null;
            }
        }

        public void Start(JMMeeting meeting)
        {
            this._meeting = meeting;
            RefreshStats();
            // Calling Start again only swaps the meeting; the existing timer keeps running.
            if (_tmrRefresh == null)
            {
                _tmrRefresh = new System.Timers.Timer(REFRESH_INTERVAL);

                _tmrRefresh.Elapsed += new ElapsedEventHandler(tmrRefresh_Elapsed);
                _tmrRefresh.Start();
            }
        }

        private void tmrRefresh_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The timer fires on a pool thread, so the refresh is marshalled to the UI thread
            // before any text box is touched.
            Application.Current.Dispatcher.Invoke(new System.Action(() =>
            {
                RefreshStats();
            }));
        }

        public void RefreshStats()
        {
            // Clearing _meeting in Stop makes any tick still queued return here.
            if (_meeting == null || _meeting.State != JMMeetingState.Joined)
            {
                return;
            }

            // Only the visible tab is updated, so other tabs show stale text until selected and
            // the next tick arrives.
            int selectedIndex = tabControl.SelectedIndex;
            if (selectedIndex == -1)
            {
                return;
            }

            string statsJsonStr = _meeting.ConfEngine.GetStatistics();
            if (string.IsNullOrEmpty(statsJsonStr))
            {
                return;
            }

            JObject jobjStats = JObject.Parse(statsJsonStr);

            //参会者统计
            if (selectedIndex == 0)
            {
                // Concatenation treats null as empty; with no joined participants the text box
                // receives null.
                string participantsStr = null;
                foreach (JCConference.JCConferenceParticipant p in _meeting.ConfInfo.Participants)
                {
                    if (p.IsJoined)
                    {
                        string pStr = string.Format("Name:{0}  UserId:{1}", p.DisplayName, p.UserId);
                        JToken[] jrStats = jobjStats["Participants"].ToArray();
                        // Each Participants entry is an object keyed by user id; the first entry
                        // holding this user's key is appended as JSON text.
                        foreach (JObject jrStat in jrStats)
                        {
                            if (jrStat.Property(p.UserId) != null)
                            {
                                string jrJsonStr = jrStat[p.UserId].ToString();
                                pStr += "\n" + jrJsonStr;
                                break;
                            }
                        }

                        pStr += "\n---------------------------\n";
                        participantsStr += pStr;
                    }
                }

                tbxParticipants.Text = participantsStr;
                return;
            }

            if (selectedIndex == 1)
            {
                // Tabs 1 to 3 show their whole section as JSON.
                tbxConfig.Text = jobjStats["Config"].ToString();
                return;
            }

            if (selectedIndex == 2)
            {
                tbxNetwork.Text = jobjStats["Network"].ToString();
                return;
            }

            if (selectedIndex == 3)
            {
                tbxTransport.Text = jobjStats["Transport"].ToString();
                return;
            }
        }
    }
}
