/*
 * Converts a bool to Visibility in inverted form: true gives Hidden, which keeps the element's
 * layout space, and false shows it.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace WpfUiLib.converters
{
    public class InverseBooleanToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool hide)
            {
                return hide ? Visibility.Hidden : Visibility.Visible;
            }
            // Null or any non-bool value leaves the element Visible, the same result as false.
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is Visibility visibility)
            {
                // Any value other than Visible, including Collapsed, converts back to true; a
                // value that is not a Visibility gives false.
                return visibility != Visibility.Visible;
            }
            return false;
        }
    }
}
