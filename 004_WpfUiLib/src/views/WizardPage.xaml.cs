/*
 * Code-behind for a wizard page control; its constructor only builds the layout declared in XAML.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Windows.Controls;
using WpfUiLib.viewModels;

namespace WpfUiLib.views
{
    /// <summary>
    /// Interaction logic for WizardPage.xaml
    /// </summary>
    public partial class WizardPage : UserControl
    {
        public WizardPage()
        {
            InitializeComponent();
        }
    }
}
