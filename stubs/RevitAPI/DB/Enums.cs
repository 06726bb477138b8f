// Stand-in for Revit's RevitAPI.dll (Autodesk.Revit.DB): the enumerations this project names.
// Not Revit: members and values are the stand-in's own.
namespace Autodesk.Revit.DB;

// Category ids are these values, as the callers compare Category.Id.Value with them.
public enum BuiltInCategory
{
    OST_Walls = -2000,
    OST_Floors,
    OST_Ceilings,
    OST_Roofs,
    OST_Columns,
    OST_StructuralColumns,
    OST_CurtainWallPanels,
    OST_CurtainWallMullions,
    OST_Rooms,
    OST_MEPSpaces,
    OST_MEPSpaceTags,
    OST_MEPSpaceSeparationLines,
    OST_AnalyticalSpaces,
    OST_AnalyticalSpaceBoundary,
    OST_Windows,
    OST_Doors,
}

public enum BuiltInParameter
{
    LEVEL_IS_BUILDING_STORY,
    LEVEL_ROOM_COMPUTATION_HEIGHT,
    VIEW_PHASE,
    PHASE_CREATED,
    FLOOR_LEVEL_OFFSET_PARAM,
    FLOOR_ATTR_DEFAULT_THICKNESS_PARAM,
    CEILING_HEIGHTABOVELEVEL_PARAM,
    ROOF_LEVEL_OFFSET_PARAM,
    WALL_KEY_REF_PARAM,
}

public enum ViewType { FloorPlan, ThreeD, Schedule }

public enum ViewFamily { FloorPlan, ThreeDimensional }

public enum DisplayStyle { Undefined, Realistic }

public enum SpatialElementBoundaryLocation { Finish }
