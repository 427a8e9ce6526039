/*
 * Cdecl callback signature that native code invokes with a name, cookie and info.
 */
using System.Runtime.InteropServices;

namespace Zenvato.Mtc
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void DgMtcCliNotify(string pcName, uint zCookie, string pcInfo);
}
