/*
 * Declares checking a token's authorisation, reading and saving the user's licence settings, and
 * clearing any cached authorisation result.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Contracts.Auth;

public interface IAuthorisationService
{
    Task<bool> IsAuthorised(string token, CancellationToken cancellationToken);

    Task<UserLicenceSettings> GetUserLicenceSettings();
    Task<bool> SaveUserLicenceSettings(UserLicenceSettings userLicenceSettings);

    void ClearCachedAuthorisation();
}
