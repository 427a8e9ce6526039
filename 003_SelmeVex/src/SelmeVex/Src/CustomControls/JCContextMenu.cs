/*
 * Builds WPF context menus from lists of header strings, and optionally icon paths, with one
 * shared click handler attached to every item. The public title fields are headers used by the
 * participant-action menus; the click handler can only tell items apart by inspecting the clicked
 * MenuItem, for example by comparing its Header with these fields. The invite menu calls the
 * icon-and-text builder with two fixed entries.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using JCSDK;
using PelleLin;
using SelmeVex;

namespace SelmeVex.Src.CustomControls
{
    public class JCContextMenu
    {
        /// <summary>
        /// Each title is both the visible header and the value a click handler can compare against.
        /// The fields are static readonly, so every menu built in a run shows the same text.
        /// </summary>
        public static readonly string TitleFocus = "设为焦点";
        public static readonly string TitleCancelFocus = "取消焦点";
        public static readonly string TitleMute = Strings.Mute;
        public static readonly string TitleUnmute = Strings.Unmute;
        public static readonly string TitleSetHost = Strings.MakeHost;
        public static readonly string TitleKick = Strings.Remove;
        
        public static readonly string TitleScreenShare = "共享其桌面";
        public static readonly string TitleInviteRemoteCtrl = "授予桌面控制";

        public static readonly string TitleVideo = "设为视频参会者";
        public static readonly string TitleAudio = "设为音频参会者";
        public static readonly string TitleAudience = "设为观众";

        /// <summary>
        /// Builds a 120-wide menu with 36-high items and the IMS_TextMenuItem style from the shared
        /// dictionary. Item order follows titles, and an empty list gives an empty menu. The
        /// handler is attached without a null check, so itemClick must be supplied.
        /// </summary>
        public static ContextMenu CreateContextMenu(List<string> titles, RoutedEventHandler itemClick)
        {
            ContextMenu contextMenu = new ContextMenu();
            contextMenu.Width = 120;
            contextMenu.Padding = new Thickness(0);
            foreach (string str in titles)
            {
                MenuItem menuItem = new MenuItem();
                menuItem.Click += itemClick;
                menuItem.Height = 36;
                menuItem.Style = (Style) ResourceManager.SharedDictionary["IMS_TextMenuItem"];
                menuItem.Header = str;
                contextMenu.Items.Add(menuItem);
            }
            return contextMenu;
        }

        /// <summary>
        /// Same steps as CreateContextMenu but narrower and denser: 114 wide with 28-high items. It
        /// also sets a grey border (RGB 151, 151, 151), a white background and the ZH_TextMenuItem
        /// style.
        /// </summary>
        public static ContextMenu CreateContextMenuEx(List<string> titles, RoutedEventHandler itemClick)
        {
            ContextMenu contextMenu = new ContextMenu();
            contextMenu.BorderBrush = new SolidColorBrush(Color.FromRgb(151, 151, 151));
            contextMenu.Background = Brushes.White;
            contextMenu.Width = 114;
            contextMenu.Padding = new Thickness(0);
            for (int index = 0; index < titles.Count; ++index)
            {
                MenuItem menuItem = new MenuItem();
                menuItem.Click += itemClick;
                menuItem.Height = 28;
                menuItem.Style = (Style) ResourceManager.SharedDictionary["ZH_TextMenuItem"];
                menuItem.Header = (titles[index]);
                contextMenu.Items.Add(menuItem);
            }
            return contextMenu;
        }

        /// <summary>
        /// Sizing is left to the TextMenuItem style. A null itemClick is allowed and gives items
        /// that do nothing when clicked. FindResource throws if the style key is missing.
        /// </summary>
        public static ContextMenu CreateTextContextMenu(List<string> titles, RoutedEventHandler itemClick)
        {
            ContextMenu contextMenu = new ContextMenu();
            for (int index = 0; index < titles.Count; ++index)
            {
                MenuItem menuItem = new MenuItem();
                if (itemClick != null)
                    menuItem.Click += itemClick;
                menuItem.Style = (Style) Application.Current.FindResource("TextMenuItem");
                menuItem.Header = (titles[index]);
                contextMenu.Items.Add(menuItem);
            }
            return contextMenu;
        }

        /// <summary>
        /// Pairs iconPaths and titles by index, so iconPaths needs at least as many entries as
        /// titles or indexing throws. Each path becomes a BitmapImage through a RelativeOrAbsolute
        /// Uri, which accepts both pack URIs and relative paths.
        /// </summary>
        public static ContextMenu CreateIconTextContextMenu(List<string> iconPaths, List<string> titles, RoutedEventHandler itemClick)
        {
            ContextMenu contextMenu = new ContextMenu();
            for (int index = 0; index < titles.Count; ++index)
            {
                MenuItem menuItem = new MenuItem();
                if (itemClick != null)
                    menuItem.Click += itemClick;
                menuItem.Style = (Style) Application.Current.FindResource("IconTextMenuItem");
                menuItem.Icon = new BitmapImage(new System.Uri(iconPaths[index], System.UriKind.RelativeOrAbsolute));
                menuItem.Header = (titles[index]);
                contextMenu.Items.Add(menuItem);
            }
            return contextMenu;
        }

        /// <summary>
        /// Produces a two-item menu: index 0 pairs the link icon with Strings.CopyInviteLink, and
        /// index 1 pairs the info icon with Strings.CopyInvitation. Both lists must stay in
        /// matching order.
        /// </summary>
        public static ContextMenu CreateInviteContextMenu(RoutedEventHandler itemClick)
        {
            List<string> iconPaths = new List<string>()
            {
                "pack://application:,,,/Res/MeetingIcon/link_24.png", 
                "pack://application:,,,/Res/MeetingIcon/info_24.png" 
            };
            List<string> titles = new List<string>()
            {
                Strings.CopyInviteLink,
                Strings.CopyInvitation
            };
            return JCContextMenu.CreateIconTextContextMenu(iconPaths, titles, itemClick);
        }

        /// <summary>
        /// Two text items, video recording then audio-only recording; the click handler tells them
        /// apart by Header (Strings.RecordMeetingAudio). arrowStyleKey names the ContextMenu style
        /// whose arrow points at the button ("ContextMenuTopArrow" below it, "ContextMenuBottomArrow"
        /// above it).
        /// </summary>
        public static ContextMenu CreateRecordContextMenu(RoutedEventHandler itemClick, string arrowStyleKey)
        {
            List<string> titles = new List<string>()
            {
                Strings.RecordMeetingVideo,
                Strings.RecordMeetingAudio
            };
            ContextMenu contextMenu = JCContextMenu.CreateTextContextMenu(titles, itemClick);
            contextMenu.Style = (Style) Application.Current.FindResource(arrowStyleKey);
            return contextMenu;
        }

        /// <summary>
        /// One checkable item per chat permission; the item whose value equals currentPermission
        /// (an int of JCConferenceChatPermissionType) is checked. Headers follow the language
        /// dictionary, and the click handler compares them with Strings.Get of the same keys.
        /// </summary>
        public static ContextMenu CreateChatPermissionContextMenu(int currentPermission, RoutedEventHandler itemClick)
        {
            var permissions = new Dictionary<JCConference.JCConferenceChatPermissionType, string>()
            {
                { JCConference.JCConferenceChatPermissionType.kJCConferenceChatPermissionFreeChat, "STRING_FreeChat" },
                { JCConference.JCConferenceChatPermissionType.kJCConferenceChatPermissionPublicOnly, "STRING_PublicChatOnly" },
                { JCConference.JCConferenceChatPermissionType.kJCConferenceChatPermissionWithHostOnly, "STRING_ChatWithHostOnly" },
                { JCConference.JCConferenceChatPermissionType.kJCConferenceChatPermissionForbidChat, "STRING_ForbidChat" }
            };
            ContextMenu contextMenu = new ContextMenu();
            foreach (var permission in permissions)
            {
                JCMenuItem menuItem = new JCMenuItem(permission.Value, Meeting.Menu.Items.CheckIconPath);
                menuItem.IsChecked = (int) permission.Key == currentPermission;
                if (itemClick != null)
                    menuItem.Click += itemClick;
                menuItem.Style = (Style) Application.Current.FindResource("SelectIconTextMenuItem");
                contextMenu.Items.Add(menuItem);
            }
            return contextMenu;
        }
    }
}
