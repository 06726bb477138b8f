using System.Reflection;
using System.Windows;
using System.Windows.Controls;

using Contracts.Revit;

namespace WpfUiLib.windows
{
	/// <summary>
	/// Interaction logic for UIExampleWindow.xaml
	/// </summary>
	public partial class UIExampleWindow : Window
	{
		private readonly IDocumentService documentService;

		public UIExampleWindow(IDocumentService documentService)
		{
			InitializeComponent();

			// Enable mouse wheel font size behavior
			WpfUiLib.classes.FontSizeMouseWheelBehavior.SetEnable(TxtOutput, true);

			// ToString(3) keeps major.minor.build; a null version shows "unknown".
			var version = Assembly.GetExecutingAssembly().GetName().Version;
			var versionText = version?.ToString(3) ?? "unknown";
			AppendOutput($"IXRARIX Sync Add-in v{versionText}");

			// Assigned after the version line, so AppendOutput must not use the document service.
			this.documentService = documentService;
		}

		/// <summary>
		/// Handler for Test Function button click
		//  Provde the sample way to demonstrate how to use the IDocumentService
		/// </summary>
		private async void BtnTest_Click(object sender, RoutedEventArgs e)
		{
			// Awaited inside the try, so a failing call is reported in the output box.
			try
			{
				string currentDocument = (await documentService.GetDocumentInfoAsync()).Path;

				// A null or empty path is treated as no open document.
				if (string.IsNullOrEmpty(currentDocument))
				{
					AppendOutput("No document is loaded");
					return;
				}

				AppendOutput($"Current document: {currentDocument}");
			}
			catch (System.Exception ex)
			{
				AppendOutput($"Failed: {ex.Message}");
			}
		}

		/// <summary>
		/// Handler for Clear Output button click
		/// </summary>
		private void BtnClear_Click(object sender, RoutedEventArgs e)
		{
			TxtOutput.Text = string.Empty;
		}

		/// <summary>
		/// Appends a message to the output textbox with timestamp
		/// </summary>
		public void AppendOutput(string message)
		{
			var timestamp = System.DateTime.Now.ToString("HH:mm:ss");
			var formattedMessage = $"[{timestamp}] {message}";

			// The placeholder text is replaced rather than appended to, so the first entry starts
			// the log cleanly.
			if (!string.IsNullOrEmpty(TxtOutput.Text) && TxtOutput.Text != "Ready. Click a button above to begin.")
			{
				TxtOutput.Text += System.Environment.NewLine + formattedMessage;
			}
			else
			{
				TxtOutput.Text = formattedMessage;
			}

			// Auto-scroll to bottom
			TxtOutput.CaretIndex = TxtOutput.Text.Length;
			// The outer scroller is scrolled too, since the textbox sits inside it.
			OutputScroller.ScrollToBottom();
		}
	}
}
