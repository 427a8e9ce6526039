/*
 * Classifies a password fetch result as success, a verification code error, or another failure.
 */
namespace SelmeVex.AboutMessenger
{
    internal enum FetchPasswordErrorType
    {
        None,
        VerificationCodeError,
        Other
    }
}
