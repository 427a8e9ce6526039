/*
 * Declares a void callback signature that takes a single MeetingActorView.
 */
namespace PelleLin.Src.Conference.Base.View
{
    public delegate void RemoveVideoEventHandler(MeetingActorView actorView);
}
