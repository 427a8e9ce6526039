/*
 * Enumerates four session states, numbered 0 through 3 in declaration order.
 */
namespace Zenvato.Mtc
{
    public enum LogState
    {
        Logouted,
        Loginned,
        Loginning,
        WaitingRelogin
    }
}
