// Stand-in for the MahApps.Metro control library: the app imports MahApps.Metro.Controls.Dialogs but uses
// nothing from it; a namespace exists only through a type, so this empty one keeps that using valid.
namespace MahApps.Metro.Controls.Dialogs
{
    internal static class DialogsNamespace
    {
    }
}
