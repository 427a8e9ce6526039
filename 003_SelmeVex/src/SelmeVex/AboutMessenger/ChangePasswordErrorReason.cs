/*
 * Has the same three members, in the same order, as ChangePasswordErrorType, so their underlying
 * values match.
 */
using JCSDK;

namespace SelmeVex.AboutMessenger
{
    enum ChangePasswordErrorReason
    {
        None,
        OldPasswordError,
        Other
    }
}
