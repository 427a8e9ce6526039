/*
 * Classifies a registration result as success, a verification code error, or another failure.
 */
using JCSDK;

namespace SelmeVex.AboutMessenger
{
    enum RegisterErrorType
    {
        None,
        VerificationCodeError,
        Other
    }
}
