/*
 * Value converter that shows an element when the bound value is non-null and collapses it when the
 * value is null.
 */
using System.Globalization;
using System.Windows.Data;
using System.Windows;

namespace WpfUiLib.controls
{
    public class NotNullToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only null is tested, so an empty string or an empty collection still gives Visible;
            // the parameter is ignored.
            return value != null ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
