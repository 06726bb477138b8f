/*
 * Records which licence agreement type the user has accepted in a small JSON file under local
 * application data, and reports whether a requested type has already been accepted. A requested
 * key is first mapped through a fixed table to the stored type name and the agreement document to
 * show. Get compares that mapped type with the saved one, and Save writes the type back, replacing
 * any earlier choice.
 */
using System;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace UtilityLib.Auth.Authorisation
{
    public record MlpEulaInfo(string Type, string DocumentName);
    /// <summary>
    /// Only the accepted type is persisted, so the file holds a single AcceptedEulaType property.
    /// </summary>
    public record UserLicenceSettingsData(string AcceptedEulaType);

    public class UserLicenceSettingsManager : IUserLicenceSettingsManager
    {
        private static readonly string AppName = "Contoso Sync";
        /// <summary>
        /// The default location can be replaced by passing a path to the constructor.
        /// </summary>
        private readonly string _settingsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Contoso", AppName, "user_licence_settings.json");

        /// <summary>
        /// Keys are the requested types, and the stored type can differ from its key; for example,
        /// "Academic" maps to type "Non-Commercial".
        /// </summary>
        private static readonly Dictionary<string, MlpEulaInfo> EulaFileNames = new()
        {
            ["Trial"] = new MlpEulaInfo("Trial", "EULA_Trial_2302_Final_0226.rtf"),
            ["Academic"] = new MlpEulaInfo("Non-Commercial", "EULA_Non_Commercial_2402_Final_0226.rtf"),
            ["Commercial"] = new MlpEulaInfo("Commercial", "EULA_Standard_Commercial_2302_Final_0226.rtf")
        };


        public UserLicenceSettingsManager(string? settingsPath = null)
        {
            if (settingsPath is not null)
            {
                _settingsPath = settingsPath;
            }
        }

        /// <summary>
        /// Returns (accepted, type, document). For example, "Academic" with a saved
        /// "Non-Commercial" gives (true, "Non-Commercial", its document). An unknown key keeps its
        /// own text as the type with an empty document name, and null gives (false, "", "").
        /// </summary>
        public async Task<Contracts.Auth.UserLicenceSettings> GetUserLicenceSettings(string newEulaType)
        {
            var licenceAccepted = false;
            if (newEulaType is null)
            {
                return new Contracts.Auth.UserLicenceSettings(false, string.Empty, string.Empty);
            }

            var licenceAgreementFile = string.Empty;

            if (EulaFileNames.TryGetValue(newEulaType, out var eulaInfo) && eulaInfo is not null)
            {
                newEulaType = eulaInfo.Type;
                licenceAgreementFile = eulaInfo.DocumentName;
            }


            // With no settings file, or a file that deserialises to null, the licence counts as
            // not accepted.
            if (File.Exists(_settingsPath))
            {
                var settings = await LoadUserLicenceSettings();
                if (settings is not null)
                {
                    licenceAccepted = settings.AcceptedEulaType == newEulaType;
                }
            }

            var eulaType = newEulaType;

            return new Contracts.Auth.UserLicenceSettings(licenceAccepted, eulaType, licenceAgreementFile);
        }

        private async Task<UserLicenceSettingsData?> LoadUserLicenceSettings()
        {
            var json = await File.ReadAllTextAsync(_settingsPath);
            return JsonSerializer.Deserialize<UserLicenceSettingsData>(json);
        }

        /// <summary>
        /// Any failure while writing is reported as false instead of thrown.
        /// </summary>
        public async Task<bool> SaveUserLicenceSettings(Contracts.Auth.UserLicenceSettings userLicenceSettings)
        {

            try
            {
                await SaveUserSettingsToFile(userLicenceSettings.EulaType);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private async Task SaveUserSettingsToFile(string newEulaType)
        {
            var settings = new UserLicenceSettingsData(newEulaType);
            var json = JsonSerializer.Serialize(settings, new JsonSerializerOptions { WriteIndented = true });

            // Missing parent folders are created first, and the write then replaces any existing
            // file.
            Directory.CreateDirectory(Path.GetDirectoryName(_settingsPath)!);
            await File.WriteAllTextAsync(_settingsPath, json);
        }

    }
}
