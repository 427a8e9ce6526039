// Stand-in for the AutoUpdater.NET update library: no update server is asked, so the newest version known
// is the one running and Start always tells the user that there is no update.
using System;
using System.Reflection;
using System.Windows;

namespace AutoUpdaterDotNET
{
    public static class AutoUpdater
    {
        // The three options shape the update dialog, which only shows when a newer version exists.
        public static bool ShowSkipButton = true;
        public static bool ShowRemindLaterButton = true;
        public static bool Mandatory;

        public static void Start(string appCast)
        {
            Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            Version installed = assembly.GetName().Version;
            MessageBox.Show(string.Format("You are running the latest version ({0}).", installed), "No update available",
                MessageBoxButton.OK, MessageBoxImage.Information);
        }
    }

    public class UpdateInfoEventArgs : EventArgs
    {
    }
}
