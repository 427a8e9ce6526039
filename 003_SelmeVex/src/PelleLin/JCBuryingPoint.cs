/*
 * Builds a JSON event record (a local-clock timestamp, a fixed event id, the conference id as
 * target, the numeric event subtype and a fixed params string) and broadcasts its serialized form
 * through the shared meeting messenger under the JFMeetingLog token.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Windows;

namespace PelleLin
{
    public class JCBuryingPoint
    {
        /// <summary>
        /// Messenger token that receivers register with to get these serialized event records.
        /// </summary>
        public static readonly string JFMeetingLog = "JFMeetingLog";

        /// <summary>
        /// //发送埋点
        /// </summary>
        /// <param name="type"></param>
        /// <param name="confId"></param>
        internal static void Send(JCBuryingPointType type, string confId)
        {
            JObject meetingLog = new JObject();
            meetingLog.Add("time", ConvertDateTimeInt(DateTime.Now));
            meetingLog.Add("eventid", "005");
            meetingLog.Add("target", confId);
            meetingLog.Add("subType", (int)type);
            meetingLog.Add("params", "2|JF");
            JObject obj = meetingLog;

            string logmeetingInfo = JsonConvert.SerializeObject(obj);

            JCMeetingManager.GetMessenger().Send<string>(logmeetingInfo, JCBuryingPoint.JFMeetingLog);
        }

        private static int ConvertDateTimeInt(System.DateTime time)
        {
            // The epoch is shifted to local time so that subtracting the local DateTime.Now gives
            // whole seconds since the Unix epoch.
            System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));  // 当地时区
            int timeStamp = (int)(time - startTime).TotalSeconds;  // 相差秒数
            return timeStamp;
        }
    }
}
