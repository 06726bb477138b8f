using System.Windows;
using System.Windows.Controls;

namespace WpfUiLib.views
{
    /// <summary>
    /// Interaction logic for WelcomePage.xaml
    /// </summary>
    public partial class WelcomePage : UserControl
    {
        /// <summary>
        /// Welcome page with no code-behind logic; content is defined in XAML.
        /// </summary>
        public WelcomePage()
        {
            InitializeComponent();
        }
    }
}
