/*
 * Two-way result classification for joining: None for success, Other for any failure.
 */
using JCSDK;

namespace SelmeVex.AboutMessenger
{
    internal enum JoinErrorType
    {
        None,
        Other
    }
}
