/*
 * Turns one reserved-conference record from the SDK into a list item keyed by conference number.
 * GetInstance builds an empty model and fills it through Update, which can run again on the same
 * item when the record changes. Update copies the number and start time and marks the item ongoing
 * once the start time is reached, otherwise reserved.
 */
using SelmeVex;
using System;
using static JCSDK.JCConference;

namespace PelleLin.Src.Conference.Main.Model
{
    /// <summary>
    /// 预约会议列表中的一项，由 JCConfManager 按会议号维护
    /// </summary>
    public class ConfInfoModel
    {
        /// <summary>
        /// 排序时进行中的会议排在预约会议前面
        /// </summary>
        public enum ConfType
        {
            OnGoingConf = 0,
            ReservedConf = 1,
        }

        public ConfType ConferenceType { get; set; }

        public long CreateTime { get; set; }

        public string MeetingId { get; set; }

        /// <summary>
        /// 本方正在这个会议里
        /// </summary>
        public bool IsJoined { get; set; }

        public static ConfInfoModel GetInstance(JCConferenceReserveInfo info)
        {
            ConfInfoModel model = new ConfInfoModel();
            model.Update(info);
            return model;
        }

        /// <summary>
        /// 开始时间已到的会议算进行中，StartTime 为毫秒
        /// </summary>
        public void Update(JCConferenceReserveInfo info)
        {
            MeetingId = info.ConfNumber;
            CreateTime = info.StartTime;
            // The value from Time.ConvertDateTimeInt is multiplied by 1000 before the comparison;
            // a start time exactly equal to now counts as ongoing.
            ConferenceType = info.StartTime <= Time.ConvertDateTimeInt(DateTime.Now) * 1000L ? ConfType.OnGoingConf : ConfType.ReservedConf;
        }
    }
}
