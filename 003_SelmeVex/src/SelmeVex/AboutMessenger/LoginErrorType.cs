/*
 * Login outcome categories that LoginResponse picks from an SDK client reason.
 */
using JCSDK;

namespace SelmeVex.AboutMessenger
{
    internal enum LoginErrorType
    {
        None,
        NoUser,
        AccountOrPasswordError,
        Network,
        Other
    }
}
