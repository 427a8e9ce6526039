/*
 * Declares a callback that passes a doodle control together with a JCDoodle action.
 */
using static JCSDK.JCDoodle;

namespace SelmeVex.Src.Doodle
{
    public delegate void DoodleAction(DoodleControl doodleControl, JCDoodleAction action);
}
