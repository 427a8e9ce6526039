/*
 * Thickness popup. The slider starts at the value passed in, MouseLeaveAction receives the slider
 * value whenever the pointer leaves the grid, and ClosedAction runs after the window closes,
 * whether code or the user closed it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SelmeVex.Src.Doodle
{
    public partial class Fontsizeset : Window
    {
        public Action<double> MouseLeaveAction;
        public Action ClosedAction;


        public Fontsizeset(double sliderValue)
        {

            InitializeComponent();
            slider.Value = sliderValue;
            Closed += new EventHandler((s, e) => {
                if (ClosedAction != null)
                {
                    ClosedAction();
                }
            });
        }

        private void Grid_MouseLeave(object sender, MouseEventArgs e)
        {
            if(MouseLeaveAction!=null)
            {
                MouseLeaveAction(slider.Value);
            }
        }
    }
}
