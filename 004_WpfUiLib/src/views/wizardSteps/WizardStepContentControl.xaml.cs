/*
 * Code-behind for the wizard step content control, whose constructor does nothing beyond building
 * the element tree declared in its XAML.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using WpfUiLib.viewModels;

using System.Windows.Controls;

namespace WpfUiLib.views.wizardSteps
{
    /// <summary>
    /// Interaction logic for WizardStepContentControl.xaml
    /// </summary>
    public partial class WizardStepContentControl : UserControl
    {
        public WizardStepContentControl()
        {
            InitializeComponent();
        }
    }
}
