/*
 * Converts a bool to Visibility, using Hidden rather than Collapsed for false, so the element
 * keeps its layout space while it is invisible.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace WpfUiLib.converters
{
    public class BooleanToVisibilityHiddenConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool visible)
            {
                return visible ? Visibility.Visible : Visibility.Hidden;
            }
            // Null or any non-bool value is treated like false and gives Hidden.
            return Visibility.Hidden;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is Visibility visibility)
            {
                // Hidden and Collapsed both convert back to false, and so does any value that is
                // not a Visibility.
                return visibility == Visibility.Visible;
            }
            return false;
        }
    }
}
