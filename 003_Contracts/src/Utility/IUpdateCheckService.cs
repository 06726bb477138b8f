namespace Contracts.Utility;

public interface IUpdateCheckService
{
    /// <summary>
    /// The caller passes its own version string, such as IXRARIXSyncVersion, to compare against.
    /// </summary>
    Task<UpdateCheckResult> CheckForUpdateAsync(string currentVersion, CancellationToken cancellationToken);
}
