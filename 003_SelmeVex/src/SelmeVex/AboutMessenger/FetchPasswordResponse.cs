/*
 * Converts the SDK's answer to a fetch-password request into a result for the views. Success
 * carries the password, and a wrong or expired verification code maps to VerificationCodeError.
 * Any other reason maps to Other, with the reason's numeric value kept in ErrorCode.
 */
using JCSDK;

namespace SelmeVex.AboutMessenger
{
    internal class FetchPasswordResponse : BaseResponse
    {
        public FetchPasswordErrorType ErrorType { get; private set; }

        public string Password { get; private set; }

        public FetchPasswordResponse(bool success, string password, JCAccount.JCAccountReason reason)
        {
            if (success)
            {
                ErrorType = FetchPasswordErrorType.None;
                Password = password;
            }
            else if (reason == JCAccount.JCAccountReason.ErrorAuthCode || reason == JCAccount.JCAccountReason.ExpireAuthCode)
            {
                ErrorType = FetchPasswordErrorType.VerificationCodeError;
            }
            else
            {
                ErrorType = FetchPasswordErrorType.Other;
                ErrorCode = (int)reason;
            }
        }
    }
}
