/*
 * Shows a licence text, loaded as RTF from an embedded pack resource, in a dialog and records the
 * user's choice; both buttons set Accepted and DialogResult before closing.
 */
using System.IO;
using System.Windows;
using System.Windows.Documents;

namespace WpfUiLib.windows
{
	public partial class LicenceAgreementWindow : Window
	{
		public bool Accepted { get; private set; }

		public LicenceAgreementWindow(string rtfFile, string eulaType)
		{
			InitializeComponent();
			Title = $"IXRARIX Sync - Licence Agreement ({eulaType})";

			try
			{
				var resourceStream = Application.GetResourceStream(
					new System.Uri($"pack://application:,,,/RaltaVex;component/resources/licenceagreements/{rtfFile}", System.UriKind.Absolute));

				if (resourceStream != null)
				{
					using (var stream = resourceStream.Stream)
					{
						// The range spans the whole document, so Load replaces any existing
						// content with the RTF stream.
						var documentRange = new TextRange(rtfViewer.Document.ContentStart, rtfViewer.Document.ContentEnd);
						documentRange.Load(stream, DataFormats.Rtf);
					}
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show($"Failed to load licence agreement: {ex.Message}", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
				Close();
			}
		}

		private void btnAccept_Click(object sender, RoutedEventArgs e)
		{
			Accepted = true;
			// DialogResult hands this choice to a ShowDialog caller, while Accepted keeps it
			// readable afterwards.
			DialogResult = true;
			Close();
		}

		private void btnDecline_Click(object sender, RoutedEventArgs e)
		{
			Accepted = false;
			DialogResult = false;
			Close();
		}
	}
}
