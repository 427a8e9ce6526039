/*
 * Declares a callback that receives a member video view and returns a bool.
 */
namespace SelmeVex.Src.Meeting.UI
{
    public delegate bool ShowMoreButtonHandler(MemberVideoView view);
}
