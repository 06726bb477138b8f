namespace Contracts.Revit;

/// <summary>
/// Manages the settings for how spaces are created and placed.
/// </summary>
/// <remarks>
/// This class provides options to control the behavior of space creation, such as whether spaces are automatically
/// placed. Adjust these settings to customize how spaces are instantiated and positioned
/// in your application.
/// </remarks>
public record CreateSpacesOptions
{
    public const double DefaultGridSpacingMm = 1500;

    public enum StrategyForSteppedVoids
    {
        /// <summary>
        /// As the first member, Unknown is what default(StrategyForSteppedVoids) yields, although
        /// the property starts at MergedPlane.
        /// </summary>
        Unknown,
        PerCeiling,
        MergedPlane
    }
    /// <summary>
    /// Gets or sets a value indicating whether spaces should be placed automatically
    /// during space creation.
    /// Default is true.
    /// </summary>
    public bool AutoPlaceSpaces { get; set; } = true;

    /// <summary>
    /// Gets or sets a value indicating whether spaces should be created for Revit rooms
    /// during space creation.
    /// Default is false.
    /// </summary>
    public bool CreateRoomSpaces { get; set; } = false;

    /// <summary>
    /// Gets or sets a value indicating whether spaces should be created in unroomed circuits.
    /// </summary>
    /// <remarks>
    /// When set to <see langword="true"/>, spaces will be created for areas not enclosed by rooms,
    /// enabling comprehensive coverage of all accessible areas.
    /// </remarks>
    public bool CreateSpacesInUnroomedCircuits { get; set; } = true;

    /// <summary>
    /// Gets or sets a value indicating whether void spaces should be created based on the plan topology.
    /// </summary>
    public bool CreateVoidSpacesWithPlanTopology { get; set; } = false;

    public bool CreateVoidSpacesAboveCeilings { get; set; } = false;

    public bool CreateOccupiedSpacesWithGridSampling { get; set; } = false;

    public bool CreateVoidSpacesWithGridSampling { get; set; } = false;

    public bool CreateVoidSpacesFromCeilingGroups { get; set; } = true;

    public StrategyForSteppedVoids SteppedVoidStrategy { get; set; } = StrategyForSteppedVoids.MergedPlane;

    /// <summary>
    /// Starts at 1500, the same value as DefaultGridSpacingMm; the setter accepts any double
    /// without a range check.
    /// </summary>
    public double GridSpacingMm { get; set; } = 1500;

    /// <summary>
    /// Init-only, so it can change only through an initializer or a with-expression; left unset it
    /// is false.
    /// </summary>
    public bool PersistVoidSeedIntents { get; init; }

    /// <summary>
    /// Keeps every property initializer, unlike the setAllTo overload.
    /// </summary>
    public CreateSpacesOptions() { }

    /// <summary>
    /// Sets only the eight switches; SteppedVoidStrategy, GridSpacingMm and PersistVoidSeedIntents
    /// keep their initializer values, so new CreateSpacesOptions(false) still has MergedPlane and
    /// 1500.
    /// </summary>
    public CreateSpacesOptions(bool setAllTo)
    {
        AutoPlaceSpaces = setAllTo;
        CreateRoomSpaces = setAllTo;
        CreateSpacesInUnroomedCircuits = setAllTo;
        CreateVoidSpacesWithPlanTopology = setAllTo;
        CreateVoidSpacesAboveCeilings = setAllTo;
        CreateOccupiedSpacesWithGridSampling = setAllTo;
        CreateVoidSpacesWithGridSampling = setAllTo;
        CreateVoidSpacesFromCeilingGroups = setAllTo;
    }
}
