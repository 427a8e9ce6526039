/*
 * Adds dependency properties to a plain TextBox for the control's template. These are three icon
 * strings for the normal, highlight and focused states, a placeholder string, and two underline
 * brushes for the normal and focused states. The class has no logic of its own. Every value
 * reaches the screen only through the default style that the static constructor ties to this type,
 * so how the icons, hint and underline react to focus depends entirely on that style's bindings.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace SelmeVex.Src.CustomControls
{
    /// <summary>
    /// 提供指示焦点和提示输入类型的文本框
    /// </summary>
    public class JCTextBox : TextBox
    {


        /// <summary>
        /// Assigned in the static constructor, not at declaration, and read and written through the
        /// CLR wrappers below or by bindings in the style.
        /// </summary>
        public static readonly DependencyProperty IconNormalProperty;
        public static readonly DependencyProperty IconHighlightProperty;
        public static readonly DependencyProperty IconFocusedProperty;
        public static readonly DependencyProperty PlaceholderProperty;
        public static readonly DependencyProperty LineColorNormalProperty;
        public static readonly DependencyProperty LineColorFocusedProperty;

        /// <summary>
        /// 初始图标
        /// </summary>
        public string IconNormal
        {
            get
            {
                return (string)GetValue(IconNormalProperty);
            }
            set
            {
                SetValue(IconNormalProperty, value);
            }
        }

        /// <summary>
        /// 意图输入的图标
        /// </summary>
        public string IconHighlight
        {
            get
            {
                return (string)GetValue(IconHighlightProperty);
            }
            set
            {
                SetValue(IconHighlightProperty, value);
            }
        }

        /// <summary>
        /// 获取焦点时的图标
        /// </summary>
        public string IconFocused
        {
            get
            {
                return (string)GetValue(IconFocusedProperty);
            }
            set
            {
                SetValue(IconFocusedProperty, value);
            }
        }


        /// <summary>
        /// 水印
        /// </summary>
        public string Placeholder
        {
            get
            {
                return (string)GetValue(PlaceholderProperty);
            }
            set
            {
                SetValue(PlaceholderProperty, value);
            }
        }

        /// <summary>
        /// 正常时底线
        /// </summary>
        public Brush LineColorNormal
        {
            get
            {
                return (Brush)GetValue(LineColorNormalProperty);
            }
            set
            {
                SetValue(LineColorNormalProperty, value);
            }
        }


        /// <summary>
        /// 获取焦点时徐线
        /// </summary>
        public Brush LineColorFocused
        {
            get
            {
                return (Brush)GetValue(LineColorFocusedProperty);
            }
            set
            {
                SetValue(LineColorFocusedProperty, value);
            }
        }

        /// <summary>
        /// 输入不合规时为 true，默认样式把底线画成红色
        /// </summary>
        public static readonly DependencyProperty IsInputErrorProperty =
            DependencyProperty.Register("IsInputError", typeof(bool), typeof(JCTextBox), new PropertyMetadata(false));

        public bool IsInputError
        {
            get
            {
                return (bool)GetValue(IsInputErrorProperty);
            }
            set
            {
                SetValue(IsInputErrorProperty, value);
            }
        }

        static JCTextBox()
        {
            // Icon and placeholder properties default to an empty string, not null, so bindings in
            // the style get a string even when the caller sets nothing.
            IconNormalProperty = DependencyProperty.Register("IconNormal", typeof(string), typeof(JCTextBox), new PropertyMetadata(""));
            IconHighlightProperty = DependencyProperty.Register("IconHighlight", typeof(string), typeof(JCTextBox), new PropertyMetadata(""));
            IconFocusedProperty = DependencyProperty.Register("IconFocused", typeof(string), typeof(JCTextBox), new PropertyMetadata(""));
            PlaceholderProperty = DependencyProperty.Register("Placeholder", typeof(string), typeof(JCTextBox), new PropertyMetadata(""));
            // Each registration builds one brush that every JCTextBox instance shares as its
            // default. These are the same colours JCPasswordBox uses, so the two controls match
            // unless a caller overrides them.
            LineColorNormalProperty = DependencyProperty.Register("LineColorNormal", typeof(Brush), typeof(JCTextBox), new PropertyMetadata(new SolidColorBrush(Color.FromRgb(224, 224, 244))));
            LineColorFocusedProperty = DependencyProperty.Register("LineColorFocused", typeof(Brush), typeof(JCTextBox), new PropertyMetadata(new SolidColorBrush(Color.FromRgb(64, 186, 247))));


            // Without this override the control would render with the standard TextBox style, and
            // none of the properties above would be displayed.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JCTextBox), new FrameworkPropertyMetadata(typeof(JCTextBox)));
        }
    }
}
