using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace SelmeVex.Src.CustomControls
{
    /// <summary>
    /// 菜单项：标题可以是语言字典的键（STRING_xxx，随语言切换）或直接的文字；
    /// 另有角标（Badge）、分组标题（IsTitle）和分隔线（IsSplitLine）三种显示，由 SelectIconTextMenuItem / IconTextMenuItem2 样式绘制
    /// </summary>
    public class JCMenuItem : MenuItem
    {
        public static readonly DependencyProperty BadgeProperty =
            DependencyProperty.Register("Badge", typeof(string), typeof(JCMenuItem), new PropertyMetadata(""));
        public static readonly DependencyProperty BadgeVisibilityProperty =
            DependencyProperty.Register("BadgeVisibility", typeof(Visibility), typeof(JCMenuItem), new PropertyMetadata(Visibility.Collapsed));
        public static readonly DependencyProperty IsSplitLineProperty =
            DependencyProperty.Register("IsSplitLine", typeof(bool), typeof(JCMenuItem), new PropertyMetadata(false));
        public static readonly DependencyProperty IsTitleProperty =
            DependencyProperty.Register("IsTitle", typeof(bool), typeof(JCMenuItem), new PropertyMetadata(false));

        /// <summary>
        /// 角标文字（如未读数）
        /// </summary>
        public string Badge
        {
            get { return (string)GetValue(BadgeProperty); }
            set { SetValue(BadgeProperty, value); }
        }

        public Visibility BadgeVisibility
        {
            get { return (Visibility)GetValue(BadgeVisibilityProperty); }
            set { SetValue(BadgeVisibilityProperty, value); }
        }

        /// <summary>
        /// 分隔线项（不可点击）
        /// </summary>
        public bool IsSplitLine
        {
            get { return (bool)GetValue(IsSplitLineProperty); }
            set { SetValue(IsSplitLineProperty, value); }
        }

        /// <summary>
        /// 分组标题项（灰色小字，不可点击）
        /// </summary>
        public bool IsTitle
        {
            get { return (bool)GetValue(IsTitleProperty); }
            set { SetValue(IsTitleProperty, value); }
        }

        public JCMenuItem()
        {
        }

        public JCMenuItem(string title) : this(title, null)
        {
        }

        /// <param name="title">语言字典的键，字典里没有时当作文字直接显示</param>
        /// <param name="iconPath">图标路径（选中标记等），可为 null</param>
        public JCMenuItem(string title, string iconPath)
        {
            if (title != null && title.StartsWith("STRING_") && Application.Current.TryFindResource(title) != null)
            {
                SetResourceReference(HeaderProperty, title);
            }
            else
            {
                Header = title;
            }
            if (!string.IsNullOrEmpty(iconPath))
            {
                Icon = new Image
                {
                    Width = 16,
                    Height = 16,
                    Source = new BitmapImage(new Uri(iconPath, UriKind.RelativeOrAbsolute))
                };
            }
        }
    }
}
