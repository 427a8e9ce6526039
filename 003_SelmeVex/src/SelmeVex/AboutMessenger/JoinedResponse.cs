/*
 * Maps a conference result to None on success, or to Other with the reason's integer code on
 * failure. The int overload casts its value to JCConferenceReason and delegates, so both
 * constructors behave the same way.
 */
using JCSDK;

namespace SelmeVex.AboutMessenger
{
    internal class JoinedResponse : BaseResponse
    {
        public JoinedErrorType ErrorType { get; private set; }

        public JoinedResponse(bool success, JCConference.JCConferenceReason reason)
        {
            if (success)
            {
                this.ErrorType = JoinedErrorType.None;
            }
            else
            {
                this.ErrorType = JoinedErrorType.Other;
                this.ErrorCode = (int)reason;
            }
        }

        public JoinedResponse(bool success, int reason)
            : this(success, (JCConference.JCConferenceReason)reason)
        {
            
        }
    }
}
