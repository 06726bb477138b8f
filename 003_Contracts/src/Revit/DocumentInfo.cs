namespace Contracts.Revit;

/// <summary>
/// Describes an opened Revit document.
/// </summary>
public sealed record DocumentInfo(string Guid, string Name, string Path);
