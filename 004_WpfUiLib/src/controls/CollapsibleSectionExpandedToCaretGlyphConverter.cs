/*
 * Turns a boolean expanded state into a caret icon resource: an up caret when expanded and a down
 * caret otherwise, looked up by key through PhosphorIconResourceHelper.
 */
using System;
using System.Windows;
using System.Windows.Data;
using WpfUiLib.classes.ResourceHelpers;

namespace WpfUiLib.controls
{
    public class CollapsibleSectionExpandedToCaretGlyphConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The pattern matches only a boxed true, so false, null or any non-bool value all give
            // the down caret.
            bool isExpanded = value is true;
            string glyphKey = isExpanded ? "PhCaretUp" : "PhCaretDown";
            return PhosphorIconResourceHelper.GetResource(glyphKey);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Because ConvertBack throws, the converter works only in one-way bindings.
            throw new NotSupportedException();
        }
    }
}
