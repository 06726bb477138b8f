using System.Windows;
using System.Windows.Controls;

namespace WpfUiLib.views.wizardSteps.prepareModelStepView;

/// <summary>
/// The wizard's "Prepare Model" step.
///
/// Pure markup, code-behind only for InitializeComponent.
/// </summary>
public partial class PrepareModelStepView : UserControl
{
    /// <summary>
    /// All step content and bindings are defined in markup, so construction only loads it.
    /// </summary>
    public PrepareModelStepView()
    {
        InitializeComponent();
    }
}
