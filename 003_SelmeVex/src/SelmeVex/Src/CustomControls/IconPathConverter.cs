/*
 * Selects the first bound value that is a non-empty string and loads it as a BitmapImage. Relative
 * paths become pack URIs into the application's resources. No usable path, or any failure, yields
 * null. The single-value Convert wraps its value in an array and reuses this logic, and neither
 * ConvertBack is supported.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace SelmeVex.Src.CustomControls
{
    /// <summary>
    /// 把控件的图标路径属性（IconNormal、IconSelected……）转成图片：取第一个非空路径，全为空时不显示图标。
    /// 供 Themes/Controls.xaml 中 JCButton/JCTextBox/JCPasswordBox 的模板按状态切换图标。
    /// </summary>
    public class IconPathConverter : IMultiValueConverter, IValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // OfType skips non-string values such as null or unset bindings.
            string path = values.OfType<string>().FirstOrDefault(p => !string.IsNullOrEmpty(p));
            if (path == null)
            {
                return null;
            }
            try
            {
                Uri uri = new Uri(path, UriKind.RelativeOrAbsolute);
                if (!uri.IsAbsoluteUri)
                {
                    // 相对路径按程序集内的资源解析，如 "/Res/MeetingIcon/lock.png"
                    uri = new Uri("pack://application:,,,/" + path.TrimStart('/'));
                }
                return new BitmapImage(uri);
            }
            catch (Exception)
            {
                // An exception while building the Uri or the BitmapImage shows no icon instead of
                // failing the binding.
                return null;
            }
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert(new[] { value }, targetType, parameter, culture);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
