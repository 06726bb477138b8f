using System.Windows.Controls;

namespace WpfUiLib.views.wizardSteps
{
	/// <summary>
	/// Interaction logic for CheckLevelsStepView.xaml
	/// </summary>
	public partial class CheckLevelsStepView : UserControl
	{
		/// <summary>
		/// Levels check step view; behaviour comes from XAML bindings.
		/// </summary>
		public CheckLevelsStepView()
		{
			InitializeComponent();
		}
	}
}
