/*
 * Maps an SDK client login reason onto a LoginErrorType and ignores the reason when success is
 * true.
 */
using JCSDK;

namespace SelmeVex.AboutMessenger
{
    internal class LoginResponse : BaseResponse
    {
        public LoginErrorType ErrorType { get; private set; }

        public LoginResponse(bool success, JCClient.JCClientReason reason)
        {
            if (success)
            {
                ErrorType = LoginErrorType.None;
            }
            else
            {
                // User and password errors each get their own type, and both timeout reasons fold
                // into Network; for example, SDK_CONNECT_TIMEOUT yields Network and leaves
                // ErrorCode at 0.
                switch (reason)
                {
                    case JCClient.JCClientReason.SDK_USER_ERROR:
                        ErrorType = LoginErrorType.NoUser;
                        break;

                    case JCClient.JCClientReason.SDK_PASSWORD_ERROR:
                        ErrorType = LoginErrorType.AccountOrPasswordError;
                        break;

                    case JCClient.JCClientReason.SDK_CONNECT_TIMEOUT:
                    case JCClient.JCClientReason.SDK_TIMEOUT:
                        ErrorType = LoginErrorType.Network;
                        break;

                    // Only reasons not listed above store their numeric value in ErrorCode.
                    default:
                        ErrorType = LoginErrorType.Other;
                        ErrorCode = (int)reason;
                        break;
                }
            }
        }
    }
}
