/*
 * Maps an SDK account reason for a verification code request: success gives None,
 * SDK_OPERATION_TOO_FAST gives TooManyTimes, and any other reason gives Other.
 */
using JCSDK;

namespace SelmeVex.AboutMessenger
{
    internal class RequestVerificationCodeResponse : BaseResponse
    {
        public RequestVerificationCodeErrorType ErrorType { get; private set; }

        public RequestVerificationCodeResponse(bool success, JCAccount.JCAccountReason reason)
        {
            if (success)
            {
                ErrorType = RequestVerificationCodeErrorType.None;
            }
            else if (reason == JCAccount.JCAccountReason.SDK_OPERATION_TOO_FAST)
            {
                ErrorType = RequestVerificationCodeErrorType.TooManyTimes;
            }
            else
            {
                // Only this branch copies the reason into ErrorCode; the other two leave it at 0.
                ErrorType = RequestVerificationCodeErrorType.Other;
                ErrorCode = (int)reason;
            }
        }
    }
}
