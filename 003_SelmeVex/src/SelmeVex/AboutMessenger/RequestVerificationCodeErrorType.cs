/*
 * Result categories for a verification code request, chosen by RequestVerificationCodeResponse.
 */
using JCSDK;

namespace SelmeVex.AboutMessenger
{
    internal enum RequestVerificationCodeErrorType
    {
        None,
        TooManyTimes,
        Other
    }
}
