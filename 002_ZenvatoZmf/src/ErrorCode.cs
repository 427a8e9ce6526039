/*
 * Names the return codes of the native engine that the wrappers compare against. Every native
 * call returns an int, and zero means success; the wrappers cast Zero to int before comparing.
 */
namespace Zenvato.Zmf
{
    public enum ErrorCode
    {
        //
        // Summary:
        //     The call succeeded.
        Zero = 0,
    }
}
