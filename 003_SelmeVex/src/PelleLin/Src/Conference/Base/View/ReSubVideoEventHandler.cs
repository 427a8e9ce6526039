/*
 * Declares a void callback that takes a meeting actor and the picture size requested for its
 * video.
 */
namespace PelleLin.Src.Conference.Base.View
{
    using PelleLin.Src.Conference.Base.Model;
    using JCSDK;

    public delegate void ReSubVideoEventHandler(MeetingActorModel actor, JCConference.JCConferencePictureSize videoLevelIndex);
}
