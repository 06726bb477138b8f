/*
 * Authentication contract covering login (optionally silent only), licence checking, loading and
 * saving per-user licence settings, and logout, returning AuthTypes records.
 */
namespace Contracts.Auth;

public interface IAuthService
{
    Task<AuthTypes.LoginAuthResult> Login(bool silentOnly, CancellationToken cancellationToken);
    Task<AuthTypes.LicenceCheckResult> CheckLicence(CancellationToken cancellationToken);
    Task<UserLicenceSettings> GetUserLicenceSettings();
    Task<bool> SaveUserLicenceSettings(UserLicenceSettings userLicenceSettings);
    Task<AuthTypes.LogoutAuthResult> Logout();
}
