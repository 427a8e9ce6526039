/*
 * Base for response objects, holding a numeric error code that only derived classes may set; it
 * stays 0 unless they set it.
 */
using JCSDK;

namespace SelmeVex.AboutMessenger
{
    internal class BaseResponse
    {
        public int ErrorCode { get; protected set; }
    }
}
