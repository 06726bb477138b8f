using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using WpfUiLib.viewModels.wizardSteps.prepareModelStepView;

namespace WpfUiLib.views.wizardSteps.prepareModelStepView;

/// <summary>
/// Displays one checklist row.
///
/// Pure markup, code-behind only relays a left click on the header row to the
/// row's view model, which owns the expansion state. Clicking anywhere
/// in the header toggles that row.
/// </summary>
public partial class ChecklistItemView : UserControl
{
    public ChecklistItemView()
    {
        InitializeComponent();
    }

    private void HeaderRowGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        // Only the left button toggles; a click on the header with any other button is left for
        // other handlers.
        if (e.ChangedButton != MouseButton.Left) return;
        if (DataContext is not ChecklistItemViewModel item) return;

        item.IsExpanded = !item.IsExpanded;
        // Marks the click handled so it does not bubble to parent elements, which could otherwise
        // react to the same click.
        e.Handled = true;
    }
}
