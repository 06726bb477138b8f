namespace Contracts.Revit;

/// <summary>
/// Generation and display are separate calls, so displaying assumes a model was generated first.
/// </summary>
public interface IEamService : IDisposable
{
    Task<bool> GenerateEnergyModelAsync();
    
    /// <summary>
    /// Displays the energy analytical model by showing the Energy Settings panel, opening the EAM Family view,
    /// and then the Energy Data view in that order
    /// </summary>
    Task<bool> DisplayEamAndOpenViewsAsync(CancellationToken ct = default);
}
