/*
 * Offers ten fixed color swatches whose mouse-down handlers each pass a hex string to Setcolor,
 * which forwards it to the caller-assigned SelectColorAction delegate. Moving the pointer out of
 * the grid sends an empty string through the same path.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SelmeVex.Src.Doodle
{
    /// <summary>
    /// Colorset.xaml 的交互逻辑
    /// </summary>
    public partial class Colorset : Window
    {
        /// <summary>
        /// Receives a "#rrggbb" string for a swatch click, or "" when the pointer leaves the grid;
        /// nothing is reported until the owner assigns it.
        /// </summary>
        public Action<string> SelectColorAction;

        public Colorset()
        {
            InitializeComponent();
        }
        #region 颜色选写器
        /// <summary>
        /// The handlers below differ only in the six-digit hex string they pass on.
        /// </summary>
        private void color1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Setcolor("#ff0000");
        }

        private void color2_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Setcolor("#f44336");
        }

        private void color3_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Setcolor("#ffeb3b");
        }

        private void color4_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Setcolor("#9bc042");
        }

        private void color5_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Setcolor("#3883f6");
        }

        private void color6_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Setcolor("#822ae6");
        }

        private void color7_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Setcolor("#e83692");
        }

        private void color8_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Setcolor("#efa8a7");
        }

        private void color9_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Setcolor("#9ebdd3");
        }

        private void color10_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Setcolor("#000000");
        }
        #endregion
        /// <summary>
        /// 颜色选中回调
        /// </summary>
        /// <param name="color"></param>
        private void Setcolor(string color)
        {
            // Without this check, a click before a callback is assigned would throw; with it, the
            // selection is silently dropped.
            if (SelectColorAction != null)
            {
                SelectColorAction(color);                
            }
        }
        /// <summary>
        /// 鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_MouseLeave(object sender, MouseEventArgs e)
        {//返回清空
            // The receiver gets "" through the same callback as real colors, so it must tell the
            // two apart before parsing.
            Setcolor("");
        }
    }
}
