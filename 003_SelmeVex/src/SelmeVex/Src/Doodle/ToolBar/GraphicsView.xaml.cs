/*
 * Toolbar control with three groups of toggle buttons, for shapes, pen thickness and colors, each
 * acting like a radio group. A click handler forces the clicked button to checked and unchecks the
 * button clicked before, which it finds by its stored name. It then records the new name and
 * raises the group's event with a shape mode, thickness or color string mapped from the button's
 * numeric Tag. The constructor seeds each group's last-clicked name, so the first click in a group
 * unchecks that group's starting button.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace SelmeVex.Src.Doodle.ToolBar
{
    public partial class GraphicsView : UserControl
    {
        public GraphicsView()
        {
            InitializeComponent();

            LastClickGraphics = RectangleBtn.Name;
            LastClickPenBtn = ThinMiddleBtn.Name;
            LastClickColorBtn = RedBtn.Name;
        }

        /// <summary>
        /// Name of the currently selected shape button, resolved back to the control with FindName.
        /// </summary>
        String LastClickGraphics = "";
        public event GraphicsEventHandle Graphics;
        /// <summary>
        /// Subscribers receive the DoodleControl annotation mode of the chosen shape.
        /// </summary>
        public delegate void GraphicsEventHandle(SelmeVex.Src.Doodle.DoodleControl.AnnotationModes s);
        private void Graphics_Click(object sender, RoutedEventArgs e)
        {
            ((System.Windows.Controls.Primitives.ToggleButton)sender).IsChecked = true;

            // ToggleButton flips IsChecked before Click fires, so forcing it to true above keeps a
            // re-clicked button selected. The Equals test stops the next step from unchecking it
            // again. FindName returns null for an unknown name, and that case is skipped.
            if (FindName(LastClickGraphics) != null)
            {
                if (!((ToggleButton)FindName(LastClickGraphics)).Equals((ToggleButton)sender))
                {
                    ((ToggleButton)FindName(LastClickGraphics)).IsChecked = false;
                }
            }

            // Tag must hold an integer string, or Convert.ToInt32 throws. Values 1 to 4 select
            // rectangle, circle, triangle and line, and any other number falls through to arrow,
            // so Tag 7 gives Arrow.
            switch (Convert.ToInt32(((ToggleButton)sender).Tag.ToString()))
            {
                case 1:
                    LastClickGraphics = RectangleBtn.Name;
                    Graphics?.Invoke(SelmeVex.Src.Doodle.DoodleControl.AnnotationModes.Rectangle);
                    break;
                case 2:
                    LastClickGraphics = CircleBtn.Name;
                    Graphics?.Invoke(SelmeVex.Src.Doodle.DoodleControl.AnnotationModes.Circle);
                    break;
                case 3:
                    LastClickGraphics = TriangleBtn.Name;
                    Graphics?.Invoke(SelmeVex.Src.Doodle.DoodleControl.AnnotationModes.Triangle);
                    break;
                case 4:
                    LastClickGraphics = LineBtn.Name;
                    Graphics?.Invoke(SelmeVex.Src.Doodle.DoodleControl.AnnotationModes.Line);
                    break;
                default:
                    LastClickGraphics = ArrowBtn.Name;
                    Graphics?.Invoke(SelmeVex.Src.Doodle.DoodleControl.AnnotationModes.Arrow);
                    break;
            }
        }

        String LastClickPenBtn = "";
        public event ToughEventHandle Tough;
        public delegate void ToughEventHandle(Double s);
        private void Thickness_Click(object sender, RoutedEventArgs e)
        {
            ((ToggleButton)sender).IsChecked = true;

            // Same selection handling as the shape group.
            if (FindName(LastClickPenBtn) != null)
            {
                if (!((ToggleButton)FindName(LastClickPenBtn)).Equals((ToggleButton)sender))
                {
                    ((ToggleButton)FindName(LastClickPenBtn)).IsChecked = false;
                }
            }

            // The Tags are the thickness values themselves: 1, 3, 6 and 9 send that same width.
            // Any other value, such as 12 or 2, selects StrongBtn and sends 12.
            switch (Convert.ToInt32(((ToggleButton)sender).Tag.ToString()))
            {
                case 1:
                    LastClickPenBtn = ThinBtn.Name;
                    Tough?.Invoke(1.0d);
                    break;
                case 3:
                    LastClickPenBtn = ThinMiddleBtn.Name;
                    Tough?.Invoke(3.0d);
                    break;
                case 6:
                    LastClickPenBtn = MiddleBtn.Name;
                    Tough?.Invoke(6.0d);
                    break;
                case 9:
                    LastClickPenBtn = MiddleStrongBtn.Name;
                    Tough?.Invoke(9.0d);
                    break;
                default:
                    LastClickPenBtn = StrongBtn.Name;
                    Tough?.Invoke(12.0d);
                    break;
            }
        }

        String LastClickColorBtn = "";
        public event ColorEventHandle Color;
        /// <summary>
        /// Subscribers receive a hex color string rather than a Color value.
        /// </summary>
        public delegate void ColorEventHandle(string s);
        private void Color_Click(object sender, RoutedEventArgs e)
        {
            ((ToggleButton)sender).IsChecked = true;

            if (FindName(LastClickColorBtn) != null)
            {
                if (!((ToggleButton)FindName(LastClickColorBtn)).Equals((ToggleButton)sender))
                {
                    ((ToggleButton)FindName(LastClickColorBtn)).IsChecked = false;
                }
            }

            // Tags 1 to 9 send the preset hex strings, and any other number selects BlackBtn and
            // sends #000000. The string is passed on unchanged, so subscribers must convert it if
            // they need a Color.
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
