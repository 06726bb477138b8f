namespace ixrarix.mte.spatial {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Kinds of the spaces a model holds; the shade kinds hold the shades built by begin_shade and
/// begin_shade3d.
/// </summary>
public enum SpaceType {
  LocalShade = 3,
  TopographicalShade = 4
}

public enum SurfaceType {
  Unknown = 0,
  Wall = 1,
  Floor = 2,
  Ceiling = 3
}

public enum OpeningType {
  Unknown = 0,
  Window = 1,
  Door = 2,
  Hole = 3
}

/// <summary>
/// A building of a stored model. The maps returned borrow from the building, keyed by Key.
/// </summary>
public class Building {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Building(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Building obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public ixrarix.std.KeySpaceMap spaces {
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_spatial_Building_spaces_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.KeySpaceMap(cPtr, false);
    } 
  }

  public ixrarix.std.KeySurfaceMap surfaces {
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_spatial_Building_surfaces_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.KeySurfaceMap(cPtr, false);
    } 
  }
}

/// <summary>
/// A space of a stored building; surfaces lists the keys of its surfaces in the building's map.
/// </summary>
public class Space {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Space(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Space obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public string name {
    get {
      string ret = mte_csharpPINVOKE.mte_spatial_Space_name_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SpaceType type {
    get {
      return (SpaceType)mte_csharpPINVOKE.mte_spatial_Space_type_get(swigCPtr);
    } 
  }

  public ixrarix.std.KeyVector surfaces {
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_spatial_Space_surfaces_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.KeyVector(cPtr, false);
    } 
  }

  public ixrarix.mte.geometry.Face geom_tag {
    get {
      return (ixrarix.mte.geometry.Face)mte_csharpPINVOKE.mte_spatial_Space_geom_tag_get(swigCPtr);
    } 
  }
}

public class Surface {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Surface(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Surface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public ixrarix.mte.geometry.Face geom_tag {
    get {
      return (ixrarix.mte.geometry.Face)mte_csharpPINVOKE.mte_spatial_Surface_geom_tag_get(swigCPtr);
    } 
  }
}

}
