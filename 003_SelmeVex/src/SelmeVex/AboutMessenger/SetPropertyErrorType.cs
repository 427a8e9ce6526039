/*
 * Two outcomes for a property update: None on success, Other on any failure.
 */
using JCSDK;

namespace SelmeVex.AboutMessenger
{
    internal enum SetPropertyErrorType
    {
        None,
        Other
    }
}
