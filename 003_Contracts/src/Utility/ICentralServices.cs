/*
 * Bundles the log, auth and update-check services with the IXRARIXSyncVersion string behind one
 * interface that is itself disposable.
 */
using Contracts.Auth;
using Contracts.Logging;

namespace Contracts.Utility;

public interface ICentralServices : IDisposable
{
    ILogService InternalLogService { get; }
    IAuthService AuthService { get; }
    IUpdateCheckService UpdateCheckService { get; }
    string IXRARIXSyncVersion { get; }
}
