/*
 * Declares a void callback that takes one MeetingActorView, the same shape as
 * RemoveVideoEventHandler.
 */
namespace PelleLin.Src.Conference.Base.View
{
    public delegate void SelectVideoEventHandler(MeetingActorView actorView);
}
