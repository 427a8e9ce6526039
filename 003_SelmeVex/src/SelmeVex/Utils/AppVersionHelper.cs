/*
 * Runs a forced update check with AutoUpdater.NET. The static options are set before Start so that
 * the check uses them: no skip, no remind-later, and the update is mandatory.
 */
using AutoUpdaterDotNET;

namespace SelmeVex.Utils
{
    class AppVersionHelper
    {
        public static void Check()
        {
            AutoUpdater.ShowSkipButton = false;
            AutoUpdater.ShowRemindLaterButton = false;
            AutoUpdater.Mandatory = true;
            AutoUpdater.Start("https://updates.example/meeting-window/version.xml");
        }

        private static void AutoUpdaterOnCheckForUpdateEvent(UpdateInfoEventArgs args)
        {
        }
    }
}
