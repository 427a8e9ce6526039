/*
 * Declares a cdecl native callback with the share-data shape that returns an int to its caller.
 */
using System.Runtime.InteropServices;

namespace Zenvato.Mtc
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int MtcPathDataRecv(System.IntPtr pUser, System.IntPtr pData, uint len);
}
