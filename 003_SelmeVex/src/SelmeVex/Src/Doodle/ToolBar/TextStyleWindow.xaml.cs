/*
 * A text style picker that raises events for colour, bold or italic, and font size. Colour buttons
 * behave as a single-choice group: the clicked ToggleButton is forced on, the previous one, found
 * by its stored Name, is turned off, and the Tag integer selects the hex colour sent through
 * Color. Bold and italic clicks only raise Styles with a fixed string and keep no state here. The
 * size combo box is filled in the constructor, and each selection change sends its value through
 * FontsSize.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace SelmeVex.Src.Doodle.ToolBar
{
    public partial class TextStyleWindow : UserControl
    {
        public delegate void ColorChanged(string s);

        public delegate void FontsSizeChanged(double s);

        public delegate void StyleChanged(string s);

        /// <summary>
        /// These are the exact strings passed to Styles, so subscribers can compare the argument
        /// with them.
        /// </summary>
        public static readonly string SetBold = "Bold";

        public static readonly string SetItalic = "Italic";

        public event ColorChanged Color;

        public event StyleChanged Styles;

        public event FontsSizeChanged FontsSize;

        private string LastClickBtn = "";

        public TextStyleWindow()
        {
            InitializeComponent();
            // These eight sizes are the only values FontSizeChanged can send, since the combo box
            // takes its items from this list.
            List<double> list = new List<double>
            {
                12, 14, 18, 24, 36, 48, 56, 72
            };
            TextComboBox.ItemsSource = list;
            // Colour tracking starts at BlackBtn, so the first colour click unchecks it unless it
            // is the sender.
            LastClickBtn = BlackBtn.Name;
        }

        private void Color_Click(object sender, RoutedEventArgs e)
        {
            ((ToggleButton)sender).IsChecked = true;
            // Skipping the sender keeps a double-clicked colour selected instead of leaving the
            // group with nothing checked.
            if ((FindName(LastClickBtn) != null) && (!((ToggleButton)FindName(LastClickBtn)).Equals((ToggleButton)sender)))
            {
                ((ToggleButton)FindName(LastClickBtn)).IsChecked = false;
            }

            // Tag must parse as an integer. Values 1 to 9 pick a named button and colour, and
            // anything else falls to the default branch.
            switch (System.Convert.ToInt32(((ToggleButton)sender).Tag.ToString()))
            {
                case 1:
                    LastClickBtn = RedBtn.Name;
                    Color?.Invoke("#FF3A30");
                    break;
                case 2:
                    LastClickBtn = OrangeBtn.Name;
                    Color?.Invoke("#FF862A");
                    break;
                case 3:
                    LastClickBtn = YellowBtn.Name;
                    Color?.Invoke("#FFD600");
                    break;
                case 4:
                    LastClickBtn = GreenBtn.Name;
                    Color?.Invoke("#6DD321");
                    break;
                case 5:
                    LastClickBtn = CyanBtn.Name;
                    Color?.Invoke("#00BEA4");
                    break;
                case 6:
                    LastClickBtn = BlueBtn.Name;
                    Color?.Invoke("#007AFF");
                    break;
                case 7:
                    LastClickBtn = PurpleBtn.Name;
                    Color?.Invoke("#B81DF4");
                    break;
                case 8:
                    LastClickBtn = PurpleBlueBtn.Name;
                    Color?.Invoke("#7C4CFF");
                    break;
                case 9:
                    LastClickBtn = GrayBtn.Name;
                    Color?.Invoke("#949599");
                    break;
                // The default branch records BlackBtn as current and sends "#000000" for any
                // unmatched Tag, including ones from buttons other than BlackBtn.
                default:
                    LastClickBtn = BlackBtn.Name;
                    Color?.Invoke("#000000");
                    break;
            }
        }

        private void B_Click(object sender, RoutedEventArgs e)
        {
            Styles?.Invoke(SetBold);
        }

        private void I_Click(object sender, RoutedEventArgs e)
        {
            Styles?.Invoke(SetItalic);
        }

        private void FontSizeChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedValue is one of the doubles from the list, turned into a string and parsed
            // back. Choosing 24, for example, raises FontsSize with 24.0.
            FontsSize?.Invoke(System.Convert.ToDouble(TextComboBox.SelectedValue.ToString()));
        }
    }
}
