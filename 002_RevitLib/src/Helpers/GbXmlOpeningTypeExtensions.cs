using Autodesk.Revit.DB.Analysis;
using Contracts.Shared;

namespace RevitLib.Helpers;

public static class GbXmlOpeningTypeExtensions
{
    /// <summary>
    /// Windows and skylights become windows, doors doors and air openings air; anything else is
    /// Unknown.
    /// </summary>
    public static OpeningType ConvertType(this gbXMLOpeningType t) => t switch
    {
        gbXMLOpeningType.FixedWindow or gbXMLOpeningType.OperableWindow
            or gbXMLOpeningType.FixedSkylight or gbXMLOpeningType.OperableSkylight => OpeningType.Window,
        gbXMLOpeningType.SlidingDoor or gbXMLOpeningType.NonSlidingDoor => OpeningType.Door,
        gbXMLOpeningType.Air => OpeningType.Air,
        _ => OpeningType.Unknown,
    };
}
