/*
 * A pen picker that keeps one width button and one colour button selected at a time and tells
 * subscribers what was chosen. Each click handler re-checks the clicked ToggleButton and unchecks
 * the previously recorded one, found by name through FindName. It then reads the button's Tag as
 * an integer, records which button is now current, and raises Tough with a width or Color with a
 * hex colour string. Width and colour selections are tracked separately, so choosing one never
 * clears the other.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace SelmeVex.Src.Doodle.ToolBar
{
    public partial class PenWindow : UserControl
    {
        /// <summary>
        /// Subscribers to Tough receive the width as a double: 1, 3, 6, 9 or 12.
        /// </summary>
        public delegate void ToughEventHandle(double s);

        public delegate void ColorEventHandle(string s);

        /// <summary>
        /// Holds a button's Name rather than a reference, so the previous button is looked up again
        /// with FindName on every click.
        /// </summary>
        private string LastClickPenBtn = "";

        private string LastClickColorBtn = "";

        public event ToughEventHandle Tough;

        public event ColorEventHandle Color;

        public PenWindow()
        {
            InitializeComponent();
            // Starts tracking from ThinMiddleBtn and RedBtn, so the first width or colour click
            // unchecks that button unless it is the one clicked.
            LastClickPenBtn = ThinMiddleBtn.Name;
            LastClickColorBtn = RedBtn.Name;
        }

        /// <summary>
        /// Clicking the already selected button toggles it off, and the next line turns it back on,
        /// so a selection can never be cleared by clicking it again.
        /// </summary>
        private void Pen_Click(object sender, RoutedEventArgs e)
        {
            ((ToggleButton)sender).IsChecked = true;
            // The Equals check keeps the current button from being unchecked when it is clicked
            // twice. For example, clicking ThinMiddleBtn right after start finds it equal to the
            // sender, so it stays checked.
            if ((FindName(LastClickPenBtn) != null) && (!((ToggleButton)FindName(LastClickPenBtn)).Equals((ToggleButton)sender)))
            {
                ((ToggleButton)FindName(LastClickPenBtn)).IsChecked = false;
            }

            // Tag must hold an integer string, or Convert.ToInt32 throws before any event is
            // raised; the Tag value itself is the width passed on.
            switch (Convert.ToInt32(((ToggleButton)sender).Tag.ToString()))
            {
                case 1:
                    LastClickPenBtn = ThinBtn.Name;
                    Tough?.Invoke(1);
                    break;
                case 3:
                    LastClickPenBtn = ThinMiddleBtn.Name;
                    Tough?.Invoke(3);
                    break;
                case 6:
                    LastClickPenBtn = MiddleBtn.Name;
                    Tough?.Invoke(6);
                    break;
                case 9:
                    LastClickPenBtn = MiddleStrongBtn.Name;
                    Tough?.Invoke(9);
                    break;
                // Any Tag other than 1, 3, 6 or 9, for example 12, records StrongBtn as current
                // and sends width 12, whichever button was clicked.
                default:
                    LastClickPenBtn = StrongBtn.Name;
                    Tough?.Invoke(12);
                    break;
            }
        }

        private void Color_Click(object sender, RoutedEventArgs e)
        {
            ((ToggleButton)sender).IsChecked = true;
            if ((FindName(LastClickColorBtn) != null) && (!((ToggleButton)FindName(LastClickColorBtn)).Equals((ToggleButton)sender)))
            {
                ((ToggleButton)FindName(LastClickColorBtn)).IsChecked = false;
            }

            switch (Convert.ToInt32(((ToggleButton)sender).Tag.ToString()))
            {
                case 1:
                    LastClickColorBtn = RedBtn.Name;
                    Color?.Invoke("#FF3A30");
                    break;
                case 2:
                    LastClickColorBtn = OrangeBtn.Name;
                    Color?.Invoke("#FF862A");
                    break;
                case 3:
                    LastClickColorBtn = YellowBtn.Name;
                    Color?.Invoke("#FFD600");
                    break;
                case 4:
                    LastClickColorBtn = GreenBtn.Name;
                    Color?.Invoke("#6DD321");
                    break;
                case 5:
                    LastClickColorBtn = CyanBtn.Name;
                    Color?.Invoke("#00BEA4");
                    break;
                case 6:
                    LastClickColorBtn = BlueBtn.Name;
                    Color?.Invoke("#007AFF");
                    break;
                case 7:
                    LastClickColorBtn = PurpleBtn.Name;
                    Color?.Invoke("#B81DF4");
                    break;
                case 8:
                    LastClickColorBtn = PurpleBlueBtn.Name;
                    Color?.Invoke("#7C4CFF");
                    break;
                case 9:
                    LastClickColorBtn = GrayBtn.Name;
                    Color?.Invoke("#949599");
                    break;
                default:
                    LastClickColorBtn = BlackBtn.Name;
                    Color?.Invoke("#000000");
                    break;
            }
        }
    }
}
