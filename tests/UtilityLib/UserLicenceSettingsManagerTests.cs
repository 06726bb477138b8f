/*
 * Checks that UserLicenceSettingsManager maps a licence name to its EULA type and document, and
 * keeps acceptance in a JSON file at the path it is given. Each test uses its own temp folder,
 * deleted afterwards.
 */
using Contracts.Auth;
using UtilityLib.Auth.Authorisation;
using Xunit;

namespace Tests.UtilityLib;

public sealed class UserLicenceSettingsManagerTests : IDisposable
{
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "ulsm-" + Guid.NewGuid());
    /// <summary>
    /// The sub folder does not exist beforehand, so saving must create it.
    /// </summary>
    private string SettingsPath => Path.Combine(_folder, "sub", "user_licence_settings.json");

    public void Dispose()
    {
        if (Directory.Exists(_folder)) Directory.Delete(_folder, true);
    }

    [Fact]
    public async Task AcceptanceIsSavedInANewFolderAndReadBack()
    {
        var manager = new UserLicenceSettingsManager(SettingsPath);
        var shown = await manager.GetUserLicenceSettings("Academic");

        Assert.True(await manager.SaveUserLicenceSettings(shown with { LicenceAccepted = true }));
        // A fresh manager on the same path reads the acceptance back from disk.
        Assert.Equal(new UserLicenceSettings(true, "Non-Commercial", "EULA_Non_Commercial_2402_Final_0226.rtf"),
            await new UserLicenceSettingsManager(SettingsPath).GetUserLicenceSettings("Academic"));
    }

    [Theory]
    [InlineData("Trial", "Trial", "EULA_Trial_2302_Final_0226.rtf")]
    [InlineData("Academic", "Non-Commercial", "EULA_Non_Commercial_2402_Final_0226.rtf")]
    [InlineData("Commercial", "Commercial", "EULA_Standard_Commercial_2302_Final_0226.rtf")]
    [InlineData("Enterprise", "Enterprise", "")]
    public async Task LicenceNameMapsToEulaTypeAndDocument(string name, string eulaType, string document)
    {
        var settings = await new UserLicenceSettingsManager(SettingsPath).GetUserLicenceSettings(name);

        Assert.Equal(new UserLicenceSettings(false, eulaType, document), settings);
    }

    [Fact]
    public async Task ChangedLicenceTypeReadsAsNotAccepted()
    {
        var manager = new UserLicenceSettingsManager(SettingsPath);
        // The settings saved here still have LicenceAccepted false, yet they read back as accepted
        // for the same name; for Commercial, whose EULA type differs, they read as not accepted.
        await manager.SaveUserLicenceSettings(await manager.GetUserLicenceSettings("Trial"));

        Assert.True((await manager.GetUserLicenceSettings("Trial")).LicenceAccepted);
        Assert.False((await manager.GetUserLicenceSettings("Commercial")).LicenceAccepted);
    }
}
