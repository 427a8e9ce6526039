/*
 * Adds markup-settable properties to a standard button: image paths for four states, an icon size,
 * an icon margin, a corner radius and a selected flag. Every property is a dependency property, so
 * it can be bound, styled or animated. The static constructor switches the button to a default
 * style keyed by this type, and that style is where these values are turned into visuals.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelmeVex.Src.CustomControls
{
    public class JCButton : Button
    {
        /// <summary>
        /// The four image properties hold path strings that all default to empty. A template using
        /// them gets an empty source for any state the markup leaves unset.
        /// </summary>
        public static readonly DependencyProperty IconNormalProperty =
            DependencyProperty.Register("IconNormal", typeof (string), typeof (JCButton),
                new PropertyMetadata(""));

        public string IconNormal
        {
            get { return (string) GetValue(IconNormalProperty); }
            set { SetValue(IconNormalProperty, value); }
        }

        public static readonly DependencyProperty IconNormalHighlightProperty =
            DependencyProperty.Register("IconNormalHighlight", typeof (string), typeof (JCButton),
                new PropertyMetadata(""));

        public string IconNormalHighlight
        {
            get { return (string) GetValue(IconNormalHighlightProperty); }
            set { SetValue(IconNormalHighlightProperty, value); }
        }

        public static readonly DependencyProperty IconSelectedProperty =
            DependencyProperty.Register("IconSelected", typeof (string), typeof (JCButton),
                new PropertyMetadata(""));

        public string IconSelected
        {
            get { return (string) GetValue(IconSelectedProperty); }
            set { SetValue(IconSelectedProperty, value); }
        }

        public static readonly DependencyProperty IconSelectedHighlightProperty =
            DependencyProperty.Register("IconSelectedHighlight", typeof (string), typeof (JCButton),
                new PropertyMetadata(""));

        public string IconSelectedHighlight
        {
            get { return (string) GetValue(IconSelectedHighlightProperty); }
            set { SetValue(IconSelectedHighlightProperty, value); }
        }

        /// <summary>
        /// Width and height are separate ints that both default to 20, so an icon is 20 by 20
        /// unless markup sets a size.
        /// </summary>
        public static readonly DependencyProperty IconWidthProperty =
            DependencyProperty.Register("IconWidth", typeof (int), typeof (JCButton),
                new PropertyMetadata(20));

        public int IconWidth
        {
            get { return (int) GetValue(IconWidthProperty); }
            set { SetValue(IconWidthProperty, value); }
        }

        public static readonly DependencyProperty IconHeightProperty =
            DependencyProperty.Register("IconHeight", typeof (int), typeof (JCButton),
                new PropertyMetadata(20));

        public int IconHeight
        {
            get { return (int) GetValue(IconHeightProperty); }
            set { SetValue(IconHeightProperty, value); }
        }

        /// <summary>
        /// Stored as a plain int rather than a WPF CornerRadius. The default of 0 gives square
        /// corners, and a template has to spread the single value over all four corners.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty =
            DependencyProperty.Register("CornerRadius", typeof (int), typeof (JCButton),
                new PropertyMetadata(0));

        public int CornerRadius
        {
            get { return (int) GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        /// <summary>
        /// The default Thickness(0,1,3,1) means left 0, top 1, right 3 and bottom 1. That leaves a
        /// 3-unit gap on the icon's right side, such as between the icon and the button text.
        /// </summary>
        public static readonly DependencyProperty IconMarginProperty =
            DependencyProperty.Register("IconMargin", typeof (Thickness), typeof (JCButton),
                new PropertyMetadata(new Thickness(0,1,3,1)));

        public Thickness IconMargin
        {
            get { return (Thickness) GetValue(IconMarginProperty); }
            set { SetValue(IconMarginProperty, value); }
        }

        /// <summary>
        /// Nothing in this class changes IsSelected on click. The value stays false until code or a
        /// binding sets it, and it is the flag that picks the selected images over the normal ones.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof (bool), typeof (JCButton),
                new PropertyMetadata(false));

        public bool IsSelected
        {
            get { return (bool) GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// 副标题：显示在按钮右侧的灰色文字（如菜单项中的版本号、账号），为空时不显示
        /// </summary>
        public static readonly DependencyProperty SecondTextProperty =
            DependencyProperty.Register("SecondText", typeof (string), typeof (JCButton),
                new PropertyMetadata(""));

        public string SecondText
        {
            get { return (string) GetValue(SecondTextProperty); }
            set { SetValue(SecondTextProperty, value); }
        }

        /// <summary>
        /// 按下时的效果名，由默认样式的触发器识别（如 "MeetingEntranceClickStyle"：按下时变暗）
        /// </summary>
        public static readonly DependencyProperty ClickStyleProperty =
            DependencyProperty.Register("ClickStyle", typeof (string), typeof (JCButton),
                new PropertyMetadata(""));

        public string ClickStyle
        {
            get { return (string) GetValue(ClickStyleProperty); }
            set { SetValue(ClickStyleProperty, value); }
        }

        static JCButton()
        {
            // Without this override the button would keep the Button default style. The icon
            // properties above would then still exist but nothing would draw them.
            DefaultStyleKeyProperty.OverrideMetadata(typeof (JCButton), new FrameworkPropertyMetadata(typeof (JCButton)));
        }
    }
}
