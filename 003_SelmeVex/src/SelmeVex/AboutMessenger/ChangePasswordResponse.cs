/*
 * Turns a password change outcome into an ErrorType: success maps to None, the SDK password error
 * reason to OldPasswordError, and any other failure to Other.
 */
using JCSDK;

namespace SelmeVex.AboutMessenger
{
    internal class ChangePasswordResponse : BaseResponse
    {
        public ChangePasswordErrorType ErrorType { get; private set; }

        public ChangePasswordResponse(bool success, JCAccount.JCAccountReason reason)
        {
            if (success)
            {
                ErrorType = ChangePasswordErrorType.None;
            }
            else if (reason == JCAccount.JCAccountReason.SDK_PASSWORD_ERROR)
            {
                ErrorType = ChangePasswordErrorType.OldPasswordError;
            }
            else
            {
                ErrorType = ChangePasswordErrorType.Other;
                // Only the Other case records the reason's integer value; the first two cases
                // leave ErrorCode at 0.
                ErrorCode = (int)reason;
            }
        }
    }
}
