using System.Windows;
using System.Windows.Controls;

namespace WpfUiLib.views.wizardSteps.prepareModelStepView.notes;

/// <summary>
/// The checklist note for the "Rooms and Spaces" section.
/// Pure markup, code-behind only for InitializeComponent.
/// </summary>
public partial class RoomsAndSpacesNoteView : UserControl
{
    /// <summary>
    /// The note is static markup, so construction only loads it.
    /// </summary>
    public RoomsAndSpacesNoteView()
    {
        InitializeComponent();
    }
}
