// Stand-in for the AutoUpdater.NET update library: Start reads the update feed at appCast (AutoUpdater.NET's XML,
// <item><version>..</version><url>..</url></item>, from a file or over HTTP) off the UI thread, compares its version
// with the running one and tells the user which is newer, or that the feed could not be read.
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using System.Xml;

namespace AutoUpdaterDotNET
{
    public static class AutoUpdater
    {
        // Set by the app; the stand-in's notice of a newer version is a message box, with no skip, remind-later or update button.
        public static bool ShowSkipButton = true;
        public static bool ShowRemindLaterButton = true;
        public static bool Mandatory;

        public static void Start(string appCast)
        {
            Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            Version installed = assembly.GetName().Version;
            Dispatcher ui = Dispatcher.CurrentDispatcher;
            Task.Run(() =>
            {
                string text = string.Format("The update feed {0} could not be read.", appCast), title = "Update check failed";
                try
                {
                    var feed = new XmlDocument();
                    feed.Load(appCast);
                    if (Version.TryParse(feed.SelectSingleNode("item/version")?.InnerText.Trim(), out Version newest))
                    {
                        text = newest > installed
                            ? string.Format("Version {0} is available (you are running {1}). Get it from {2}", newest, installed, feed.SelectSingleNode("item/url")?.InnerText.Trim())
                            : string.Format("You are running the latest version ({0}).", installed);
                        title = newest > installed ? "Update available" : "No update available";
                    }
                }
                catch (Exception e) when (e is WebException || e is IOException || e is XmlException || e is UriFormatException
                    || e is NotSupportedException || e is UnauthorizedAccessException)
                {
                    text += " " + e.Message;
                }
                ui.BeginInvoke((Action)(() => MessageBox.Show(text, title, MessageBoxButton.OK, MessageBoxImage.Information)));
            });
        }
    }

    public class UpdateInfoEventArgs : EventArgs
    {
    }
}
