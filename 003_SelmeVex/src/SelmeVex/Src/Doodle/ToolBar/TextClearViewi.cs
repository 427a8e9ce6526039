/*
 * A toolbar control whose click handlers each raise the Clear event with one of three fixed string
 * keys, leaving the actual clearing to whichever code subscribes.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelmeVex.Src.Doodle.ToolBar
{
    /// <summary>
    /// 涂鸦文本框删除
    /// </summary>
    public partial class TextClearView : UserControl
    {
        /// <summary>
        /// 清除文本框
        /// </summary>
        public static readonly string CleanMyAnnotation = "MyClear";
        /// <summary>
        /// 清除文本框
        /// </summary>
        public static readonly string CleanAllAnnotation = "AllClear";
        /// <summary>
        /// 清除文本框
        /// </summary>
        public static readonly string CleanOthresAnnotation = "OtherClear";
        public delegate void ClearEventHandle(string s);
        /// <summary>
        /// Each handler raises this with one of the three key constants above; with no subscriber,
        /// the null-conditional invoke makes a click do nothing.
        /// </summary>
        public event ClearEventHandle Clear;

        public TextClearView()
        {
            InitializeComponent();
        }

        private void MyClear_Click(object sender, RoutedEventArgs e)
        {
            // Subscribers can match the argument against CleanMyAnnotation.
            Clear?.Invoke(TextClearView.CleanMyAnnotation);
        }

        private void AllClear_Click(object sender, RoutedEventArgs e)
        {
            Clear?.Invoke(TextClearView.CleanAllAnnotation);
        }

        private void OtherClear_Click(object sender, RoutedEventArgs e)
        {
            Clear?.Invoke(TextClearView.CleanOthresAnnotation);
        }
    }
}
