using System.Windows;
using System.Windows.Controls;

namespace WpfUiLib.views.wizardSteps.prepareModelStepView;

/// <summary>
/// Displays one <see cref="viewModels.wizardSteps.prepareModelStepView.ChecklistSectionViewModel"/>.
///
/// Pure markup, code-behind only for InitializeComponent.
/// </summary>
public partial class ChecklistSectionView : UserControl
{
    /// <summary>
    /// Construction only loads the markup; the section's content comes from its bound data context.
    /// </summary>
    public ChecklistSectionView()
    {
        InitializeComponent();
    }
}
