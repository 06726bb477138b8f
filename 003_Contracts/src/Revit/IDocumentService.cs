namespace Contracts.Revit;

/// <summary>
/// Each value maps to one failure in SaveAsToPathAsync, so callers can react differently to an
/// existing file than to a failed save.
/// </summary>
public enum SaveAsErrorType
{
    NoActiveDocument,
    InvalidFilePath,
    FileAlreadyExists,
    SaveOperationFailed
}

public interface IDocumentService : IDisposable
{
    /// <summary>
    /// Gets comprehensive document information including name and file path.
    /// </summary>
    /// <returns>DocumentInfo object containing document name and path details</returns>
    Task<DocumentInfo> GetDocumentInfoAsync();
    
    /// <summary>
    /// Saves the current document as a new file at the specified path.
    /// This creates a new file without closing the current document.
    /// </summary>
    /// <param name="newFilePath">Full path where the document should be saved</param>
    /// <param name="overwriteExistingFile">Whether to overwrite if file already exists</param>
    /// <returns>SaveAsResult indicating success or failure with detailed error information</returns>
    Task<SaveAsResult> SaveAsToPathAsync(string newFilePath, bool overwriteExistingFile = false);
}
