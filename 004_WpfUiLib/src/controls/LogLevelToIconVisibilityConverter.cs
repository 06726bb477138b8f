/*
 * Value converter that hides the log-level icon only for LogLevel.Default and shows it for every
 * other level.
 */
using System.Globalization;
using System.Windows.Data;
using WpfUiLib.classes;

namespace WpfUiLib.controls
{
    public class LogLevelToIconVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not LogLevel level)
            {
                throw new ArgumentException("Value must be of type LogLevel", nameof(value));
            }

            // Success, Warning, Error and any undefined enum value all give Visible.
            return level == LogLevel.Default
                ? System.Windows.Visibility.Collapsed
                : System.Windows.Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
