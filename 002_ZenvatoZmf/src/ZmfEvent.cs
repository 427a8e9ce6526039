/*
 * Declares the event delegates: a public handler receiving an event id and JSON text, and an
 * internal cdecl callback receiving a native pointer plus length.
 */
using System;
using System.Runtime.InteropServices;

namespace Zenvato.Zmf
{
    internal delegate object BeginInvoke(Delegate method, params object[] args);

    /// <summary>
    /// 事件委托
    /// </summary>
    public delegate void ZmfEventHandler(int eventId, string json);

    /// <summary>
    /// 内部事件委托
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void _ZmfEventHandler(Int32 eventId, IntPtr json, Int32 len);
}
