/*
 * Turns the generated model into a file written next to the open document and keeps its path for
 * copying. Export passes through a fixed chain: produce the model, hand it to the consumer, read
 * the document path, derive the target file, then write it. Each stage must succeed before the
 * next runs. Any failure logs a tagged error and returns Failure, and ExportPath changes only on
 * full success.
 */
using Contracts.MTE;
using Contracts.Revit;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.IO;
using System.Threading.Tasks;
using WpfUiLib.classes;
using WpfUiLib.services;

namespace WpfUiLib.viewModels.wizardSteps
{
    public partial class ExportModelStepViewModel : WizardStepViewModel
    {
        private const string DESCRIPTION = "Exports the generated Energy Analytical Model as an IXRARIX Sync file, translating the building geometry, spaces, and associated analytical data into a format compatible with IESVE.\r\n\r\nThe resulting file can be used in IESVE for energy simulation, regulatory and compliance assessments, and HVAC system design, enabling detailed performance analysis beyond Revit.";


        private readonly IDocumentService _documentService;
        private readonly ISharedModelProducer _modelProducer;
        private readonly ISharedModelConsumer _modelConsumer;

        /// <summary>
        /// Stays unchanged after a failed run and is set only as the final successful step, so the
        /// copy command uses the path of the last successful export.
        /// </summary>
        [ObservableProperty] private string? _exportPath;


        public ExportModelStepViewModel(IDocumentService documentService,
            ISharedModelProducer modelProducer, ISharedModelConsumer modelConsumer, ILogService logService)
         : base(logService,
                title: "Export",
                description: DESCRIPTION,
                sidebarTitle: "Export",
                sidebarDescription: "Creates a file ready for IESVE import.")
        {
            _documentService = documentService;
            _modelProducer = modelProducer;
            _modelConsumer = modelConsumer;
        }

        protected override async Task<ExecutionResult> ExecuteStepAsync()
        {
            try
            {
                _logService.AddLog("Exporting Energy Analytical Model...");

                var model = await _modelProducer.ExportModelAsync();
                if (model == null)
                {
                    // Bracketed tags [1] to [5] tell apart which stage stopped the export, since
                    // the visible message is otherwise identical.
                    return Failure("Failed to export Energy Analytical Model. [1]");
                }

                if (!await _modelConsumer.ImportModelAsync(model))
                {
                    return Failure("Failed to export Energy Analytical Model. [2]");
                }

                var documentInfo = await _documentService.GetDocumentInfoAsync();
                if (string.IsNullOrEmpty(documentInfo.Path))
                {
                    return Failure("Failed to export Energy Analytical Model. [3]");
                }

                // The target keeps the document's folder and name and swaps only the extension,
                // e.g. D:\work\Tower.model becomes D:\work\Tower.cdm.
                var cdmFile = Path.ChangeExtension(documentInfo.Path, ".cdm");
                // A folder with exactly the target name would block writing the file, so the
                // export stops here instead.
                if (Directory.Exists(cdmFile))
                {
                    return Failure("Failed to export Energy Analytical Model. [4]");
                }

                if (!await _modelConsumer!.ExportCommonDataModelAsync(cdmFile))
                {
                    return Failure("Failed to export Energy Analytical Model. [5]");
                }

                _logService.AddSuccessLog($"Exported to {cdmFile}.");
                ExportPath = cdmFile;
                return ExecutionResult.Success;
            }
            catch (System.Exception e)
            {
                // The raw exception text goes out as a plain log line, followed by the generic
                // error through Failure.
                _logService.AddLog(e.Message);
                return Failure("Failed to export Energy Analytical Model.");
            }
        }

        [RelayCommand]
        private void CopyExportPath()
        {
            // Does nothing until an export has succeeded.
            if (ExportPath != null)
            {
                System.Windows.Clipboard.SetText(ExportPath);
                _logService.AddLog("Copied Export Path to the clipboard");
            }
        }

        /// <summary>
        /// Keeps every failure path logging as an error before returning the same result.
        /// </summary>
        private ExecutionResult Failure(string message)
        {
            _logService.AddErrorLog(message);
            return ExecutionResult.Failure;
        }
    }
}
