using Contracts.Revit;

namespace WpfUiLib.services
{
    public interface ISaveCopyFileDialogService
    {
        //document info is to make sure the new file name is different from the old one - with versioning stuff.
        public string Show(DocumentInfo documentInfo);
    }
}
