/*
 * Declares a void callback that takes the DoodleControl and a JCDoodle action value.
 */
namespace PelleLin.Src.Conference.Doodle
{
    using JCSDK;

    public delegate void DoodleAction(DoodleControl doodleControl, JCDoodle.JCDoodleAction action);
}
