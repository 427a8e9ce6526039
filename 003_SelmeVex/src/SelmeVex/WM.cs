/*
 * Window message ids, the message type of NativeMethods.MessageHandler.
 */
namespace SelmeVex
{
    internal enum WM
    {
        NULL = 0x0000,
        COPYDATA = 0x004A,
    }
}
