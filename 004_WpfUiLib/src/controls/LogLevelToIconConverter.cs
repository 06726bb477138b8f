/*
 * Value converter that picks the icon resource shown for a log level: a check circle for Success,
 * an info icon for Warning and a warning icon for Error.
 */
using System.Globalization;
using System.Windows.Data;
using WpfUiLib.classes;
using WpfUiLib.classes.ResourceHelpers;

namespace WpfUiLib.controls
{
    public class LogLevelToIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not LogLevel level)
            {
                throw new ArgumentException("Value must be of type LogLevel", nameof(value));
            }

            // Default and unknown levels return an empty string instead of a resource, so they
            // show no icon; LogLevelToIconVisibilityConverter also collapses the icon for Default.
            return level switch
            {
                LogLevel.Success => PhosphorIconResourceHelper.GetResource("PhCheckCircle"),
                LogLevel.Default => "",
                LogLevel.Warning => PhosphorIconResourceHelper.GetResource("PhInfo"),
                LogLevel.Error => PhosphorIconResourceHelper.GetResource("PhWarning"),
                _ => ""
            };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
