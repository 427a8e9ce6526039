/*
 * Turns a SolidColorBrush into a darker or lighter shade of the same colour, for button states
 * (keyboard focus, mouse over) bound to the button's own Background. Factor below 1 darkens
 * toward black, above 1 lightens toward white; alpha is kept. Other brushes pass through.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace SelmeVex.Src.Converters
{
    public class BrushShadeConverter : IValueConverter
    {
        public double Factor { get; set; } = 1.0;

        public object Convert(object value, Type targetType,
                              object parameter, System.Globalization.CultureInfo culture)
        {
            SolidColorBrush brush = value as SolidColorBrush;
            if (brush == null)
            {
                return value;
            }
            Color c = brush.Color;
            return new SolidColorBrush(Color.FromArgb(c.A, Shade(c.R), Shade(c.G), Shade(c.B)));
        }

        public object ConvertBack(object value, Type targetType,
                                  object parameter, System.Globalization.CultureInfo culture)
        {
            return Binding.DoNothing;
        }

        private byte Shade(byte channel)
        {
            double v = Factor <= 1.0 ? channel * Factor : channel + (255 - channel) * (Factor - 1.0);
            return (byte)Math.Max(0, Math.Min(255, Math.Round(v)));
        }
    }
}
