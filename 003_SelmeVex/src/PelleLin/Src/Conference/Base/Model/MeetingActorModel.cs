/*
 * Describes the member behind one video tile. Every property is recomputed on each read, so
 * swapping Participant changes UserID, UserDisplayName, IsJoined and IsLocal at once, with no copy
 * step.
 */
using SelmeVex;
using static JCSDK.JCConference;

namespace PelleLin.Src.Conference.Base.Model
{
    /// <summary>
    /// 视频窗口对应的成员数据：已入会成员带 Participant，候选成员只有 UserID 和 UserDisplayName
    /// </summary>
    public class MeetingActorModel
    {
        public MeetingActorModel()
        {
        }

        public MeetingActorModel(JCConferenceParticipant participant)
        {
            Participant = participant;
        }

        private string _userId;
        private string _userDisplayName;

        /// <summary>
        /// 成员对象；换人时 UserID 和 UserDisplayName 跟着新的成员走
        /// </summary>
        public JCConferenceParticipant Participant { get; set; }

        public string UserID
        {
            get { return Participant != null ? Participant.UserId : _userId; }
            // The setter writes only the backing field, so while Participant is set, a value
            // written here is never returned.
            set { _userId = value; }
        }

        public string UserDisplayName
        {
            get { return Participant != null ? Participant.DisplayName : _userDisplayName; }
            set { _userDisplayName = value; }
        }

        public bool IsJoined
        {
            get { return Participant != null && Participant.IsJoined; }
        }

        /// <summary>
        /// 是否本方
        /// </summary>
        public bool IsLocal
        {
            get { return UserID == JCManager.Shared().Client.userId; }
        }
    }
}
