/*
 * Opens a save-file dialog that suggests a copy name and a starting folder based on the current
 * document. It returns the chosen path, or null when the user cancels.
 */
using Contracts.Revit;
using Microsoft.Win32;
using System.IO;

namespace WpfUiLib.services
{
    public sealed class SaveCopyFileDialogService : ISaveCopyFileDialogService
    {
        public string? Show(DocumentInfo documentInfo)
        {
            // Use the opened project name as the suggested name when it exists.
            string suggestedProjectName = string.IsNullOrWhiteSpace(documentInfo.Name) ? "Untitled Project" : documentInfo.Name;

            // GetFileNameWithoutExtension strips a trailing extension before the suffix is added,
            // so "Office.rvt" becomes "Office_copy.rvt". OverwritePrompt asks the user before an
            // existing file is replaced.
            var dialog = new SaveFileDialog
            {
                Title = "Save As Copy",
                Filter = "Revit Project (*.rvt)|*.rvt",
                DefaultExt = ".rvt",
                AddExtension = true,
                OverwritePrompt = true,
                ValidateNames = true,
                FileName = Path.GetFileNameWithoutExtension(suggestedProjectName) + "_copy.rvt"
            };

            if (!string.IsNullOrWhiteSpace(documentInfo.Path))
            {
                string? initialDirectory = Path.GetDirectoryName(documentInfo.Path);
                // The dialog starts in the document's folder only when that folder exists;
                // otherwise it keeps its default location.
                if (!string.IsNullOrWhiteSpace(initialDirectory) && Directory.Exists(initialDirectory))
                {
                    dialog.InitialDirectory = initialDirectory;
                }
            }

            // ShowDialog returns a nullable bool, so both false and null give a null result.
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }
    }
}
