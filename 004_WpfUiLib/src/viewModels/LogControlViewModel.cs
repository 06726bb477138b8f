/*
 * Exposes the log service's entry collection to the log control, with commands to show or hide the
 * log and to copy every entry to the clipboard, one per line.
 */
using System.Collections.ObjectModel;
using System.Linq;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using WpfUiLib.classes;
using WpfUiLib.services;

namespace WpfUiLib.viewModels;

/// <summary>
/// LogControlViewModel exposes the live log collection and actions (toggle/copy) for the log control UI.
/// </summary>
public partial class LogControlViewModel : ObservableObject
{
    private readonly ILogService _logService;

    /// <summary>
    /// Passes through to the service's own collection, so entries added anywhere else appear in the
    /// bound list.
    /// </summary>
    public ObservableCollection<LogEntry> Logs => _logService.Logs;

    [ObservableProperty]
    private bool _logsVisible;

    public LogControlViewModel(ILogService logService)
    {
        _logService = logService;
        _logsVisible = true;
    }
    [RelayCommand]
    private void ToggleLog()
    {
        LogsVisible = !LogsVisible;
    }

    [RelayCommand]
    private void CopyLog()
    {
        System.Windows.Clipboard.SetText(string.Join(System.Environment.NewLine, Logs.Select(log => log.ToString())));
        // Logged after the text is built, so the copied text does not include this entry.
        _logService.AddLog("Log copied to clipboard.");
    }
    public void LogError(string message)
    {
        _logService.AddErrorLog(message);
    }
}
