/*
 * Checks the log file that CentralServices writes: lines sent through a tagged logger carry the
 * tag and the three constructor strings, and the model identifier appears only in lines logged
 * after UpdateModelIdentifier. Services are disposed before the file is read, and again in finally
 * so the file is deleted even when an assertion fails.
 */
using UtilityLib;
using Xunit;

namespace Tests.UtilityLib;

public class CentralServicesTests
{
    /// <summary>
    /// CentralServices offers no way to choose its log folder, so the test reads the file it
    /// names and deletes it afterwards.
    /// </summary>
    [Fact]
    public void LogFileGetsTaggedLinesAndTheIdentifierAfterAnUpdate()
    {
        var marker = Guid.NewGuid().ToString("N");
        var services = new CentralServices("2026.1", "2026.0.3", "journal.0042.txt");
        var logFile = services.InternalLogService.GetSinkLocation();
        try
        {
            var logger = services.InternalLogService.GetLoggerForTag("Revit");
            logger.LogInfo($"before {marker}");
            services.GetInternalLogService().UpdateModelIdentifier("C:/models/house.rvt");
            logger.LogError($"after {{braces}} {marker}");
            services.Dispose();

            // The random marker picks out this test's two lines from whatever else the log file
            // holds.
            var lines = File.ReadAllLines(logFile).Where(l => l.Contains(marker)).ToArray();
            Assert.Equal(2, lines.Length);
            Assert.All(lines, l => Assert.Contains("[Revit] ", l));
            Assert.All(lines, l => Assert.Contains("2026.1", l));
            Assert.All(lines, l => Assert.Contains("2026.0.3", l));
            Assert.All(lines, l => Assert.Contains("journal.0042.txt", l));
            Assert.DoesNotContain("house.rvt", lines[0]);
            Assert.Contains("[ERR]", lines[1]);
            Assert.Contains("[C:/models/house.rvt]", lines[1]);
            Assert.EndsWith($"after {{braces}} {marker}", lines[1]);
        }
        finally
        {
            services.Dispose();
            File.Delete(logFile);
        }
    }
}
