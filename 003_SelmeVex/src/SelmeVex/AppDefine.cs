/*
 * Static holder of application-wide display values and web addresses, each computed afresh on
 * every property read.
 */
using System;
using System.Windows.Media.Imaging;

namespace SelmeVex
{
    class AppDefine
    {
        public static BitmapImage AppIcon
        {
            get
            {
                // Every read builds a new BitmapImage from the pack resource, so callers never
                // share one instance.
                return new BitmapImage(new Uri("pack://application:,,,/DalveTra;component/Res/Icon/app.ico"));
            }
        }

        public static string AppName
        {
            get
            {
                return Strings.AppName;
            }
        }

        public static string AppVersion
        {
            get
            {
                string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                version = string.Format("v {0}", version.Substring(0, version.LastIndexOf('.')));
                return version;
            }
        }

        public static string AllRightReserved
        {
            get
            {
                return "Copyright © 2020 Zenvato. All rights reserved.";
            }
        }

        public static string UrlHome
        {
            get
            {
                return "https://meeting.example";
            }
        }

        public static string UrlLegal
        {
            get
            {
                // The legal, terms and privacy addresses are UrlHome plus a fixed path, so
                // changing UrlHome moves all three.
                return AppDefine.UrlHome + "/cn/legal";
            }
        }

        public static string UrlTerms
        {
            get
            {
                return AppDefine.UrlHome + "/cn/terms";
            }
        }

        public static string UrlPrivacy
        {
            get
            {
                return AppDefine.UrlHome + "/cn/privacy";
            }
        }
        public static string HostHttpUrl
        {
            get
            {
                // A separate host with its own port, not derived from UrlHome.
                return "https://links.meeting.example:18000";
            }
        }
    }
}
