/*
 * Chooses between working on a new copy of a model and editing the model itself.
 */
namespace WpfUiLib.viewModels
{
    public enum ModelEditMode
    {
        CreateCopy,
        EditThisModel,
    }
}
