/*
 * Code-behind for a help button whose command opens a fixed support page with the system's default
 * handler.
 */
using CommunityToolkit.Mvvm.Input;
using System.Diagnostics;
using System.Windows.Controls;

namespace WpfUiLib.controls
{
    /// <summary>
    /// Interaction logic for HelpButtonControl.xaml
    /// </summary>
    public partial class HelpButtonControl : UserControl
    {
        private const string HelpUrl = "https://support.example/servicedesk/customer/portals";

        public HelpButtonControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The CommunityToolkit generator turns NeedHelp into a NeedHelpCommand property for the
        /// XAML to bind. UseShellExecute lets Process.Start pass the address to the shell instead
        /// of treating it as an executable.
        /// </summary>
        [RelayCommand]
        private void NeedHelp()
        {
            Process.Start(new ProcessStartInfo(HelpUrl) {
                UseShellExecute = true
            });
        }


    }
}
