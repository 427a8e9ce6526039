/*
 * Shows a row of colour swatches and passes the hex string of the clicked one to
 * SelectColorAction, or an empty string once the mouse leaves the palette.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelleLin.Src.Conference.Doodle
{
    public partial class Colorset : Window
    {
        /// <summary>
        /// Set by the opener; it receives "#rrggbb" strings from the swatches and an empty string
        /// from Grid_MouseLeave.
        /// </summary>
        public Action<string> SelectColorAction;// 颜色选择

        public Colorset()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each handler passes the same hex value as the Fill of its ellipse in the XAML, so
        /// changing a swatch means editing both places.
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

        /// <summary>
        /// Forwards the value only when a callback is set; with none, clicks and leaving the
        /// palette do nothing.
        /// </summary>
        private void Setcolor(string color)
        {
            if (SelectColorAction != null)
            {
                SelectColorAction(color);
            }
        }

        /// <summary>
        /// Sends an empty string through the same callback that carries colours, so the receiver
        /// has to tell the two apart.
        /// </summary>
        private void Grid_MouseLeave(object sender, MouseEventArgs e)
        {
            Setcolor("");
        }
    }
}
