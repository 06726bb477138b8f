using System.Windows.Controls;

namespace WpfUiLib.views.wizardSteps
{
	/// <summary>
	/// Interaction logic for CheckRoomsSpacesStepView.xaml
	/// </summary>
	public partial class CheckRoomsSpacesStepView : UserControl
	{
		/// <summary>
		/// Rooms and spaces check step view; behaviour comes from XAML bindings.
		/// </summary>
		public CheckRoomsSpacesStepView()
		{
			InitializeComponent();
		}
	}
}
