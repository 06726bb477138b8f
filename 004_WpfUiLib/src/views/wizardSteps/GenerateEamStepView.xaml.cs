using System.Windows.Controls;

namespace WpfUiLib.views.wizardSteps
{
	/// <summary>
	/// Interaction logic for GenerateEamStepView.xaml
	/// </summary>
	public partial class GenerateEamStepView : UserControl
	{
		/// <summary>
		/// Energy model generation step view; logic is bound in XAML.
		/// </summary>
		public GenerateEamStepView()
		{
			InitializeComponent();
		}
	}
}
