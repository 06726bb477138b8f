namespace Contracts.Revit;

/// <summary>
/// Represents result of save as operation.
/// </summary>
/// <param name="Success">Indicates whether save as was successful.</param>
public sealed record SaveAsResult(bool Success, SaveAsErrorType? ErrorType = default);
