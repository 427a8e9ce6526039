/*
 * Wraps a conference query result: on success it keeps the given info and the same participant
 * list reference, and on failure it stores the raw reason as ErrorCode.
 */
using System.Collections.Generic;
using JCSDK;

namespace SelmeVex.AboutMessenger
{
    internal class QueryConferenceResponse : BaseResponse
    {
        public JoinErrorType ErrorType { get; private set; }

        public JCConference.JCConferenceInfo Info { get; private set; }

        public List<JCConference.JCConferenceParticipant> Participants { get; private set; }

        public QueryConferenceResponse(bool success, int reason, JCConference.JCConferenceInfo info, List<JCConference.JCConferenceParticipant> participants)
        {
            if (success)
            {
                ErrorType = JoinErrorType.None;
                Info = info;
                Participants = participants;
            }
            else
            {
                // On failure Info and Participants stay null, so readers must check ErrorType
                // before using them.
                ErrorType = JoinErrorType.Other;
                ErrorCode = reason;
            }
        }
    }
}
