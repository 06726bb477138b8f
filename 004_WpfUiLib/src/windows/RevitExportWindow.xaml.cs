/*
 * Hosts the export wizard: the window builds its view model from the injected services, binds it
 * as DataContext, starts loading it once the window is loaded, and closes when the view model
 * raises FinishRequested.
 */
using Contracts.MTE;
using Contracts.Revit;
using Contracts.Utility;
using System;
using System.Windows;
using WpfUiLib.viewModels;

namespace WpfUiLib.windows
{
	public partial class RevitExportWindow : Window
	{
		private readonly RevitExportWindowViewModel _viewModel;

		public string DocumentIdentifier { get; set; } = string.Empty;

		public RevitExportWindow(
			ICentralServices services,
			IDocumentService documentService,
			ILevelService levelService,
			IRoomsAndSpacesService roomsAndSpacesService,
			IEamService eamService,
			ISharedModelProducer modelProducer,
			ISharedModelConsumer modelConsumer)
		{
			InitializeComponent();

			_viewModel = new RevitExportWindowViewModel(
				services, documentService, levelService, roomsAndSpacesService, eamService, modelProducer, modelConsumer);
			DataContext = _viewModel;

			_viewModel.FinishRequested += OnFinishRequested;

			Loaded += async (s, e) => await _viewModel.LoadAsync();

			// Unsubscribing before disposal drops the view model's hold on this window; disposal
			// happens only when the window closes.
			Closed += (s, e) =>
			{
				_viewModel.FinishRequested -= OnFinishRequested;
				_viewModel.Dispose();
			};
		}

		private void OnFinishRequested(object? sender, EventArgs e)
		{
			Close();
		}
	}
}
