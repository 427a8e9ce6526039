/*
 * Reduces an account property update to None on success, or to Other with the account reason's
 * integer stored in ErrorCode on failure.
 */
using JCSDK;

namespace SelmeVex.AboutMessenger
{
    internal class SetPropertyResponse : BaseResponse
    {
        public SetPropertyErrorType ErrorType { get; private set; }

        public SetPropertyResponse(bool success, JCAccount.JCAccountReason reason)
        {
            if (success)
            {
                ErrorType = SetPropertyErrorType.None;
            }
            else
            {
                ErrorType = SetPropertyErrorType.Other;
                ErrorCode = (int)reason;
            }
        }
    }
}
