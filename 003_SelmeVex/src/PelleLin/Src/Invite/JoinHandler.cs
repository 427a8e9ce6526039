/*
 * Declares a void callback that receives an InviteWindow instance.
 */
namespace PelleLin.Src.Invite
{
    public delegate void JoinHandler(InviteWindow window);
}
