
/*
 * Lists four doodle states, with Idle pinned to 0 so that it is the enum's default value.
 */
namespace SelmeVex.Src.Conference.Doodle
{
    public enum DoodleState
    {
        Idle = 0 ,
        Start,
        Shared,
        Stop
    }
}
