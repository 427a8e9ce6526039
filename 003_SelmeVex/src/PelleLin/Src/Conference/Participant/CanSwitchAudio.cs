/*
 * Declares a predicate callback that takes a user id string and returns a bool.
 */
namespace PelleLin.Src.Conference.Participant
{
    public delegate bool CanSwitchAudio(string userId);
}
