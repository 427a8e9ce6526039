/*
 * Factory helpers for JCMenuItem entries and for the context menu that hosts them. Every item is
 * given the SelectIconTextMenuItem style looked up in application resources, so that resource must
 * be loadable before any helper runs. Title and split-line items keep the menu open when clicked,
 * so clicking them does not dismiss it.
 */
using SelmeVex.Src.CustomControls;
using System.Collections.Generic;
using System.Windows;

namespace SelmeVex.Src.Meeting.Menu
{
    class Items
    {
        public static readonly string CheckIconPath = "pack://application:,,,/Res/MeetingIcon/checkmark-16.png";

        /// <summary>
        /// Null or empty input returns null, so callers get no menu at all rather than an empty
        /// one.
        /// </summary>
        public static VerticalOffsetContextMenu GetContextMenu(List<JCMenuItem> items)
        {
            if (items == null || items.Count == 0)
            {
                return null;
            }
            VerticalOffsetContextMenu _contextMenu = new VerticalOffsetContextMenu();
            foreach (JCMenuItem item in items)
            {
                _contextMenu.Items.Add(item);
            }
            return _contextMenu;
        }

        public static JCMenuItem GetTitleItem(string titlekey)
        {
            return new JCMenuItem(titlekey)
            {
                IsTitle = true,
                StaysOpenOnClick = true,
                Style = (System.Windows.Style)Application.Current.FindResource("SelectIconTextMenuItem")
            };
        }
        public static JCMenuItem GetSplitLineItem()
        {
            return new JCMenuItem()
            {
                IsSplitLine = true,
                StaysOpenOnClick = true,
                Style = (System.Windows.Style)Application.Current.FindResource("SelectIconTextMenuItem")
            };

        }


        /// <summary>
        /// Uses the shared checkmark icon; see the four-argument overload for the click order.
        /// </summary>
        public static JCMenuItem GetNormalIconItem(string titlekey, bool isChecked, RoutedEventHandler ClickEvent)
        {
            return GetNormalIconItem(titlekey, isChecked, CheckIconPath, ClickEvent);
        }

        public static JCMenuItem GetNormalIconItem(string titlekey, bool isChecked, string iconPath, RoutedEventHandler ClickEvent)
        {
            JCMenuItem item = new JCMenuItem(titlekey, iconPath);
            item.IsChecked = isChecked;
            // The toggle is subscribed before ClickEvent, and handlers run in the order they were
            // added, so ClickEvent sees the new state. For example, an item created unchecked is
            // already true when ClickEvent runs on the first click.
            item.Click += (object o, RoutedEventArgs e) =>
            {
                item.IsChecked = !item.IsChecked;
            };
            item.Click += ClickEvent;
            item.Style = (System.Windows.Style)Application.Current.FindResource("SelectIconTextMenuItem");
            return item;
        }
    }
}
