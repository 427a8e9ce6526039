/*
 * Classifies a password change result as success, an old password error, or any other failure.
 */
using JCSDK;

namespace SelmeVex.AboutMessenger
{
    internal enum ChangePasswordErrorType
    {
        None,
        OldPasswordError,
        Other
    }
}
