/*
 * Cdecl callback that takes a native pointer and returns an int to native code.
 */
using System.Runtime.InteropServices;

namespace Zenvato.Mtc
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int DgMtcProcEvnt(System.IntPtr zEvntId);
}
