using System.Windows.Controls;

namespace WpfUiLib.views.wizardSteps
{
	/// <summary>
	/// Interaction logic for ExportModelStepView.xaml
	/// </summary>
	public partial class ExportModelStepView : UserControl
	{
		/// <summary>
		/// Export step view; behaviour comes from XAML bindings.
		/// </summary>
		public ExportModelStepView()
		{
			InitializeComponent();
		}
	}
}
