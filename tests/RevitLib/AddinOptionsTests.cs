using RevitLib;
using Xunit;

namespace Tests.RevitLib;

public class AddinOptionsTests
{
    /// <summary>
    /// The options live at a fixed place under the local application data folder, so the test puts
    /// back whatever was there.
    /// </summary>
    [Fact]
    public void SavedOptionsLoadBack()
    {
        var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IXRARIX/RaltaVex", "options.json");
        var earlier = File.Exists(file) ? File.ReadAllText(file) : null;
        try
        {
            new AddinOptions { ReportWindowTextSize = 14, LastSaveDirectory = "/projects/house" }.Save();

            var loaded = AddinOptions.Load();

            Assert.Equal((14.0, "/projects/house"), (loaded.ReportWindowTextSize, loaded.LastSaveDirectory));
            Assert.NotNull(loaded.MainWindowPlacement);
        }
        finally
        {
            if (earlier is null) File.Delete(file);
            else File.WriteAllText(file, earlier);
        }
    }
}
