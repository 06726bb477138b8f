/*
 * Declares loading licence settings for a requested agreement type and saving them, with success
 * reported as a boolean.
 */
using System.Threading.Tasks;

namespace UtilityLib.Auth.Authorisation
{
    public interface IUserLicenceSettingsManager
    {
        Task<Contracts.Auth.UserLicenceSettings> GetUserLicenceSettings(string newEulaType);
        Task<bool> SaveUserLicenceSettings(Contracts.Auth.UserLicenceSettings userLicenceSettings);
    }
}
