using Autodesk.Revit.DB;

namespace RevitLib.Helpers;

/// <summary>
/// Deletes the warnings the predicate picks before a commit; errors and other warnings are left
/// for Revit to report.
/// </summary>
public sealed class WarningSuppressionPreprocessor(Func<FailureMessageAccessor, bool> suppress) : IFailuresPreprocessor
{
    public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
    {
        foreach (FailureMessageAccessor message in failuresAccessor.GetFailureMessages())
        {
            if (message.GetSeverity() == FailureSeverity.Warning && suppress(message))
            {
                failuresAccessor.DeleteWarning(message);
            }
        }
        return FailureProcessingResult.Continue;
    }
}
