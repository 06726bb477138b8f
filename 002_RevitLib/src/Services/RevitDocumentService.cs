/*
 * Reports identity details of the active Revit document and saves it under a new path, both
 * through Revit event handlers whose results are awaited. Save failures are returned as typed
 * result values instead of being thrown, and Dispose releases both handlers.
 */
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Contracts.Logging;
using Contracts.Revit;

namespace RevitLib.Services;

public sealed class RevitDocumentService : IDocumentService
{
    #region Fields

    private readonly EventHandlers.RevitEventHandler<DocumentInfo> _getDocumentInfoHandler;
    private readonly EventHandlers.RevitEventHandler<SaveAsResult> _saveAsHandler;
    private readonly ILogger _logger;

    #endregion Fields

    #region Constructors

    public RevitDocumentService(ILogger logger)
    {
        _logger = logger;
        _getDocumentInfoHandler = new EventHandlers.RevitEventHandler<DocumentInfo>(nameof(GetDocumentInfo));
        // This handler is named by a literal instead of nameof.
        _saveAsHandler = new EventHandlers.RevitEventHandler<SaveAsResult>("SaveAs");
    }

    #endregion Constructors

    /// <summary>
    /// Disposes the Revit event handlers.
    /// </summary>
    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    #region IDocumentService Members

    public async Task<DocumentInfo> GetDocumentInfoAsync()
    {
        return await _getDocumentInfoHandler.ExecuteAsync(
            (uiApp, _) => GetDocumentInfo(uiApp));
    }

    public async Task<SaveAsResult> SaveAsToPathAsync(string newFilePath, bool overwriteExistingFile = false)
    {
        return await _saveAsHandler.ExecuteAsync(
            (uiApp, _) =>
            {
                var doc = uiApp.ActiveUIDocument?.Document;
                // With no open document the result is NoActiveDocument, which is checked before the path.
                if (doc == null) return new SaveAsResult(false, SaveAsErrorType.NoActiveDocument);
                // The checks run in order: missing document, then blank path, then an existing
                // file without overwrite, and only then the save.
                if (string.IsNullOrWhiteSpace(newFilePath))
                {
                    return new SaveAsResult(false, SaveAsErrorType.InvalidFilePath);
                }

                try
                {
                    if (File.Exists(newFilePath) && !overwriteExistingFile)
                    {
                        return new SaveAsResult(false, SaveAsErrorType.FileAlreadyExists);
                    }

                    // Compact is off; the overwrite flag is passed to Revit as well as used in the
                    // file check above.
                    var options = new SaveAsOptions
                    {
                        OverwriteExistingFile = overwriteExistingFile,
                        Compact = false
                    };
                    doc.SaveAs(newFilePath, options);
                    return new SaveAsResult(true);
                }
                catch (Exception ex)
                {
                    // Any failure, including the file check, is logged and returned as SaveOperationFailed
                    // instead of being thrown to the caller.
                    _logger.LogError("An exception occurred when trying to save the copy: " + ex.Message);
                    return new SaveAsResult(false, SaveAsErrorType.SaveOperationFailed);
                }
            });
    }

    #endregion IDocumentService Members

    /// <summary>
    /// Synchronous version of document info query for background or non-async contexts.
    /// </summary>
    public static DocumentInfo GetDocumentInfo(UIApplication uiApp)
    {
        var doc = uiApp.ActiveUIDocument?.Document;
        if (doc == null)
        {
            // With no active document all three fields are empty strings, not null.
            return new DocumentInfo(string.Empty, string.Empty, string.Empty);
        }

        // The creation GUID, title and path are read from the active document at call time.
        return new DocumentInfo(doc.CreationGUID.ToString(), doc.Title, doc.PathName);
    }

    #region Dispose

    private void Dispose(bool disposing)
    {
        // Handlers are released only on the disposing path.
        if (disposing)
        {
            _getDocumentInfoHandler.Dispose();
            _saveAsHandler.Dispose();
        }
    }

    #endregion Dispose
}
