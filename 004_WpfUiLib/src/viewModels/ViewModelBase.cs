/*
 * Observable base for page view models; LoadAsync defaults to a completed task.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Threading.Tasks;

namespace WpfUiLib.viewModels;

public class ViewModelBase : ObservableObject
{
    public virtual Task LoadAsync()
    { 
        return Task.CompletedTask;
    }
}
