/*
 * Passes values through unchanged in both directions, so a binding that needs a converter behaves
 * as if it had none.
 */
using System;
using System.Windows.Data;

namespace SelmeVex.Src.CustomControls.Notation
{
    public class DummyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType,
                              object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType,
                                  object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
