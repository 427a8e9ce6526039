/*
 * Two-way classification used by JoinedResponse: None for success, Other for any failure.
 */
using JCSDK;

namespace SelmeVex.AboutMessenger
{
    internal enum JoinedErrorType
    {
        None,
        Other
    }
}
