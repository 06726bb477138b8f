using System.Globalization;

using WpfUiLib.viewModels.wizardSteps.prepareModelStepView;

namespace WpfUiLib.views.wizardSteps.prepareModelStepView;

/// <summary>
/// Turns a section check-all state into the tri-state of its header checkbox:
/// a dash when only some of its rows are checked, otherwise a plain on or off.
/// One-way only.
/// </summary>
public class ChecklistHeaderCheckStateToNullableBoolConverter : System.Windows.Data.IValueConverter
{
    public object Convert(
        object value,
        System.Type targetType,
        object parameter,
        CultureInfo culture)
    {
        // Only Some maps to null, which renders the checkbox dash; None, any other value and a
        // non-state input all show unchecked.
        return value is ChecklistHeaderCheckState state
            ? state switch
            {
                ChecklistHeaderCheckState.Some => null,
                ChecklistHeaderCheckState.All => true,
                _ => false
            }
            : false;
    }

    public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
    {
        // The header state is derived from its rows, so a value coming back from the checkbox is
        // never converted.
        throw new System.NotSupportedException();
    }
}
