/*
 * Value converter that maps a LogLevel to the brush drawn on its icon, using the 700 shade of the
 * level's colour (green, yellow or red) from the colour resources.
 */
using System.Globalization;
using System.Windows.Data;
using WpfUiLib.classes;
using WpfUiLib.classes.ResourceHelpers;

namespace WpfUiLib.controls
{
    public class LogLevelToIconForegroundConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Throws ArgumentException on null or non-LogLevel input, the same as the background
            // and icon converters.
            if (value is not LogLevel level)
            {
                throw new ArgumentException("Value must be of type LogLevel", nameof(value));
            }
            switch (level)
            {
                case LogLevel.Success:
                    return ColorResourceHelper.GetResource("Green700Brush");
                case LogLevel.Default:
                    return ColorResourceHelper.GetResource("BlackBrush");
                case LogLevel.Warning:
                    return ColorResourceHelper.GetResource("Yellow700Brush");
                case LogLevel.Error:
                    return ColorResourceHelper.GetResource("Red700Brush");
                // Unknown levels fall back to BlackBrush, the brush also used for Default.
                default:
                    return ColorResourceHelper.GetResource("BlackBrush");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
