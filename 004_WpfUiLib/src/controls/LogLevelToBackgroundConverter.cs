/*
 * Value converter that maps a LogLevel to the background brush of a log entry. Success, Warning
 * and Error take brushes from the shared colour resources, and Default or any other level gets a
 * new transparent brush.
 */
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using WpfUiLib.classes;
using WpfUiLib.classes.ResourceHelpers;

namespace WpfUiLib.controls
{
    public class LogLevelToBackgroundConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or non-LogLevel input throws instead of falling back, so the binding source
            // must be a LogLevel.
            if (value is not LogLevel level)
            {
                throw new ArgumentException("Value must be of type LogLevel", nameof(value));
            }
            SolidColorBrush defaultColor = new(Colors.Transparent);

            return level switch
            {
                LogLevel.Success => ColorResourceHelper.GetResource("Green100Brush"),
                LogLevel.Default => defaultColor,
                LogLevel.Warning => ColorResourceHelper.GetResource("Yellow100Brush"),
                LogLevel.Error => ColorResourceHelper.GetResource("Red100Brush"),
                _ => defaultColor,
            };
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
