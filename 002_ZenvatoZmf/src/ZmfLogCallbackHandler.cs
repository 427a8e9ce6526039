/*
 * Two delegates share one log callback signature: an integer level and a message string.
 */
using System;
using System.Runtime.InteropServices;

namespace Zenvato.Zmf
{
    public delegate void ZmfLogCallbackHandler(int iLogLevel, String str);

    /// <summary>
    /// The Cdecl attribute lets native code call this form through a function pointer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void _ZmfLogCallbackHandler(int iLogLevel, String str);
}
