/*
 * Shows conference statistics in a tabbed panel and refreshes them each second while running.
 * Start fills the selected tab at once, then starts a timer whose ticks call RefreshStats on the
 * UI dispatcher. Each refresh parses the statistics JSON and fills only the selected tab. The
 * close label stops the timer, then raises Close.
 */
using JCSDK;
using static JCSDK.JCConference;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
namespace PelleLin.Src.Conference.Statistics
{
    public partial class StatisticsControl : UserControl
    {
        public event CloseHandler Close;
        /// <summary>
        /// Null while stopped, so Start creates at most one timer.
        /// </summary>
        private System.Timers.Timer _tmrRefresh;
        private const double REFRESH_INTERVAL = 1000;

        public StatisticsControl()
        {
            InitializeComponent();
        }

        public void Stop()
        {
            if (this._tmrRefresh != null)
            {
                // Closing disposes the timer, and clearing the field lets a later Start create a
                // new one.
                this._tmrRefresh.Close();
                this._tmrRefresh = null;
            }
        }
        public void Start()
        {
            // Fills the tab now rather than after the first one-second tick.
            RefreshStats();
            if (this._tmrRefresh == null)
            {
                this._tmrRefresh = new System.Timers.Timer(StatisticsControl.REFRESH_INTERVAL);
                this._tmrRefresh.Elapsed += tmrRefresh_Elapsed;
                this._tmrRefresh.Start();
            }
        }        

        private void tmrRefresh_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Elapsed runs on a pool thread, and WPF controls may only be changed on the UI
            // thread.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                RefreshStats();
            }));
        }

        public void RefreshStats()
        {
            // Only the selected tab is updated; other tabs keep their last text, and -1 means none
            // is selected.
            int i = tabControl.SelectedIndex;
            if (i == -1)
                return;
            String result = JCConfManager.Shared.Conference.GetStatistics();
            if (String.IsNullOrEmpty(result))
            {
                return;
            }

            JObject nsResult = JObject.Parse(result);

            if (i == 0)
            {
                // If no participant has joined, this stays null and the box is given null.
                String participantsStr = null;

                foreach (JCConferenceParticipant obj in JCConfManager.Shared.Conference.ConferenceInfo.Participants)
                {
                    if (!obj.IsJoined)
                        continue;
                    String partiStr = "Name:" + obj.DisplayName + "  UserId:" + obj.UserId;

                    // Each array element is keyed by user id. For user "u1", the first element
                    // with a "u1" property supplies the figures; with no match, only the name line
                    // is shown.
                    foreach (JObject ob in ((IEnumerable<JToken>)nsResult["Participants"]).ToArray())
                    {
                        if (ob.Property(obj.UserId) != null)
                        {
                            String ts = ob[obj.UserId].ToString();
                            partiStr += "\n" + ts;
                            break;
                        }
                    }
                    partiStr += "\n---------------------------\n";
                    participantsStr += partiStr;
                }

                this.tbxParticipants.Text = participantsStr;
            }
            else if (i == 1)
            {
                this.tbxConfig.Text = nsResult["Config"].ToString();
            }
            else if (i == 2)
            {
                this.tbxNetwork.Text = nsResult["Network"].ToString();
            }
            else if (i == 3)
            {
                this.tbxTransport.Text = nsResult["Transport"].ToString();
            }
        }

        private void Label_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Stops the timer first, so no refresh runs after the owner removes the panel.
            this.Stop();
            if (this.Close != null)
                this.Close(this);
        }

    }
}
