/*
 * Builds the list of things the user can share: one entry per desktop from the media device, then
 * a single whiteboard entry, then every application window that passes FilterWindow and whose item
 * reports it can be shared. The first desktop starts selected, and clicking an entry makes it the
 * only selected one. After construction the caller sets StartShareAction and calls
 * StartVideoRender to start live previews. The start button stops the chosen preview, passes the
 * share type, id and display index to the callback and closes the window, and closing stops every
 * remaining preview and empties the list.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using JCSDK;
using Zenvato.Zmf;
using SelmeVex;
using MahApps.Metro.Controls;
using System.ComponentModel;

namespace PelleLin.Src.Conference.ScreenShare
{
    public partial class ScreenListWindow : MetroWindow
    {
        public ScreenListWindow()
        {
            InitializeComponent();

            this.Icon = AppDefine.AppIcon;

            // The collection is bound to the list box, so every Add below shows up at once, and
            // the insertion order (desktops, whiteboard, windows) is the display order.
            mDataSource = new ObservableCollection<ScreenItem>();
            listBox.ItemsSource = mDataSource;

            var desktopDevices = JCManager.Shared().MediaDevice.desktopDevices;
            for (int i = 0; i < desktopDevices.Count(); ++i)
	        {
                var item = new ScreenItem();
                item.ScreenId = desktopDevices[i].desktopId;
                // Desktop titles are numbered from 1, so the third desktop (i = 2) gets the
                // desktop label followed by 3.
                item.Title = Strings.Desktop + (i + 1);
                item.IsDesktop = true;
                // Only the first desktop is preselected; if there are no desktops, nothing is
                // selected until the user clicks an entry.
                if (i == 0) { item.IsSelected = true; }
                mDataSource.Add(item);
	        }

            var whiteboard = new ScreenItem();
            // This id is only compared against a clicked Grid's Tag; for a whiteboard share the
            // callback receives an empty id instead.
            whiteboard.ScreenId = "whiteboard";
            whiteboard.Title = Strings.Whiteboard;
            whiteboard.IsWhiteboard = true;
            mDataSource.Add(whiteboard);

            var windows = JCManager.Shared().MediaDevice.windowsDevices;
            for (int i = 0; i < windows.Count(); i++)
            {
                String windowName = windows[i].windowName;
                // FilterWindow returns true for windows to leave out.
                if (!FilterWindow(windowName))
                {
                    var item = new ScreenItem();
                    item.ScreenId = windows[i].windowId;
                    item.Title = windows[i].windowName;

                    if (item.CanShareWindow())
                    {
                        mDataSource.Add(item);
                    }
                }
            }

            this.WindowCloseButtonStyle = (Style)this.Resources["StyleBtnWindowClose"];
        }

        /// <summary>
        /// Invoked by the start button with the share type, the chosen id and the display index (a
        /// desktop's index, 0 otherwise); it may be left null, in which case the window just closes.
        /// </summary>
        public Action<ShareType, string, int> StartShareAction;

        protected override void OnClosing(CancelEventArgs e)
        {
            // Stopping the previews here also covers a close from the title bar, not only the
            // start button.
            stopShareScreens();
            base.OnClosing(e);
        }

        private ObservableCollection<ScreenItem> mDataSource;

        public enum ShareType
        {
            Desktop, Window, Whiteboard,
        }

        /// <summary>
        /// The whiteboard has no video source, so only desktop and window entries start a preview.
        /// </summary>
        public void StartVideoRender()
        {
            foreach (var item in mDataSource)
            {
                if (!item.IsWhiteboard)
                {
                    item.StartRender();
                }
            }
        }

        private void stopShareScreens()
        {
            foreach (var item in mDataSource)
            {
                item.StopRender();
            }

            mDataSource.Clear();
        }

        /// <summary>
        /// Returns the first selected entry, or null if none is; the click handler keeps at most
        /// one entry selected.
        /// </summary>
        private ScreenItem GetSelectedScreenItem()
        {
            ScreenItem ret = null;
            foreach (var item in mDataSource)
            {
                if (item.IsSelected)
                {
                    ret = item;
                    break;
                }
            }

            return ret;
        }

        private void startShareButton_Click(object sender, RoutedEventArgs e)
        {
            ScreenItem item = GetSelectedScreenItem();
            if (item == null) { return; }

            string screenId = "";
            int displayIndex = 0;

            ShareType type;

            if (item.IsWhiteboard)
            {
                type = ShareType.Whiteboard;
            }
            else
            {
                // The chosen entry's preview is stopped before the callback runs; the others stop
                // later, when Close triggers OnClosing.
                item.StopRender();
                // Desktops are added first, so a desktop's place in the list is its display index.
                if (item.IsDesktop) { type = ShareType.Desktop; displayIndex = mDataSource.IndexOf(item); }
                else { type = ShareType.Window; }
                screenId = item.ScreenId;
            }

            if (StartShareAction != null)
            {
                StartShareAction(type, screenId, displayIndex);
            }

            this.Close();
        }

        private void ScreenItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The clicked Grid's Tag carries the entry's ScreenId; every entry is re-flagged, so
            // only a match stays selected, and a Tag matching nothing deselects all of them.
            String tag = (sender as Grid).Tag as String;
            foreach (var item in mDataSource)
            {
                if (item.ScreenId == tag) { item.IsSelected = true; }
                else { item.IsSelected = false; }
            }
        }

        private bool FilterWindow(String windowName)
        {
            if (String.IsNullOrEmpty(windowName)) { return true; }
            // Excludes the conference window by its current title, plus a few fixed titles and one
            // title prefix, so these never show up as share targets.
            if (windowName == Application.Current.Windows.OfType<SelmeVex.Src.Meeting.UI.MeetingWindow>().Select(w => w.Title).FirstOrDefault() || windowName == "创建会议" || windowName == "拨号入会" || windowName == "设备选择" ||
                windowName.StartsWith("DalveTra Demo")
                )
            {
                return true;
            }

            return false;
        }
    }
}
