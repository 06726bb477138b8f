/*
 * Checks the add-in's static entry points without Revit running: CentralServices must refuse
 * before startup, and Helper.GetSyncVersion drops the revision.
 */
using RaltaVex;
using RaltaVex.commands;
using Xunit;

namespace Tests.RaltaVex;

public class RaltaVexAppTests
{
    [Fact]
    public void CentralServicesBeforeOnStartupRefusesWithItsMessage()
    {
        var error = Assert.Throws<ArgumentException>(() => RaltaVexApp.CentralServices);
        Assert.Equal("Cannot be called before services is initialised.", error.Message);
    }

    [Fact]
    public void SyncVersionIsTheAssemblyVersionWithoutItsRevision()
    {
        // The project sets no version, so the assembly is 1.0.0.0.
        Assert.Equal("1.0.0", Helper.GetSyncVersion());
    }
}
