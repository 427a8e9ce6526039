/*
 * Declares a cdecl callback for native code, taking a context pointer, data pointer and length.
 */
using System.Runtime.InteropServices;

namespace Zenvato.Mtc
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void MtcConfShareDataRecv(System.IntPtr pUser, System.IntPtr pData, uint len);
}
