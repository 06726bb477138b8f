/*
 * Managed proxies that describe the elements a ModelBuilder receives: settings, location, model,
 * building, space, surface, opening and shade. Each proxy creates and owns its own native object
 * in its public constructor, and deletes it from Dispose or its finalizer. Its write-only
 * properties push a value straight into native memory. Enum properties cross as their int value,
 * and only the string setters check the thread's pending exception after the call.
 */
namespace ixrarix.mte.spatial.proxies {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Space kinds the builder accepts for begin_space.
/// </summary>
public enum SpaceType {
  /// <summary>
  /// Space.type casts these members to int, so renumbering one changes what the engine stores.
  /// Inside this namespace an unqualified SpaceType means this enum, not
  /// ixrarix.mte.spatial.SpaceType, whose members are 3 and 4.
  /// </summary>
  Standard = 0,
  Void = 1,
  Adiabatic = 2
}

/// <summary>
/// Shade.type sends these to the engine as 0 or 1; only the numbers cross, not the names.
/// </summary>
public enum ShadeType {
  Local = 0,
  Topographical = 1
}

/// <summary>
/// Builder settings, applied by ModelBuilder.set_settings to everything built after it.
/// </summary>
public class Settings : IDisposable {
  /// <summary>
  /// Pointer to the native Settings object this proxy created. ModelBuilder.set_settings passes it
  /// by pointer through getCPtr.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True after the public constructor, so Dispose deletes the native object. A wrapper built
  /// internally with false only drops the handle.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal, so only this assembly can wrap an existing native pointer; outside code must use the
  /// public constructor, which always takes ownership.
  /// </summary>
  internal Settings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so set_settings(null) hands native code a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(Settings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was not called, and frees the native object on the finalizer thread.
  /// </summary>
  ~Settings() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing flag is not consulted: both paths delete an owned pointer and zero the handle.
  /// The lock stops two calls from both deleting it.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before delete_mte_spatial_proxies_Settings runs, so the same pointer is
          // deleted at most once.
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_spatial_proxies_Settings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Write-only, with no getter, so a value set here cannot be read back through this proxy. The
  /// enum crosses as its int value.
  /// </summary>
  public ixrarix.mte.geometry.Creation creation {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Settings_creation_set(swigCPtr, (int)value);
    } 
  }

  public ixrarix.mte.geometry.GlueMode glue_mode {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Settings_glue_mode_set(swigCPtr, (int)value);
    } 
  }

  /// <summary>
  /// Assigning stores the bool in the native settings object; by default it is marshalled as a
  /// 4-byte value, nonzero meaning true.
  /// </summary>
  public bool set_carbon_emission_region {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Settings_set_carbon_emission_region_set(swigCPtr, value);
    } 
  }

  /// <summary>
  /// Plain double stores with no pending check and no range check here, so any double, NaN
  /// included, is forwarded unchanged.
  /// </summary>
  public double separation_distance {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Settings_separation_distance_set(swigCPtr, value);
    } 
  }

  public double transition_angle {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Settings_transition_angle_set(swigCPtr, value);
    } 
  }

  /// <summary>
  /// Allocates the native object and marks this wrapper as its owner, so this proxy must be
  /// disposed or finalized to release it.
  /// </summary>
  public Settings() : this(mte_csharpPINVOKE.new_mte_spatial_proxies_Settings(), true) {
  }
}

/// <summary>
/// Site location in degrees and metres, applied by ModelBuilder.set_location.
/// </summary>
public class Location : IDisposable {
  /// <summary>
  /// Native Location object that ModelBuilder.set_location passes by pointer.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Location(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Location obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Location() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Same lock-guarded, at-most-once release as Settings, but through
  /// delete_mte_spatial_proxies_Location.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_spatial_proxies_Location(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Latitude, longitude and elevation are stored as given, with no pending check. Nothing here
  /// keeps latitude within ±90 or longitude within ±180.
  /// </summary>
  public double latitude {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Location_latitude_set(swigCPtr, value);
    } 
  }

  public double longitude {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Location_longitude_set(swigCPtr, value);
    } 
  }

  public double elevation {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Location_elevation_set(swigCPtr, value);
    } 
  }

  public Location() : this(mte_csharpPINVOKE.new_mte_spatial_proxies_Location(), true) {
  }
}

/// <summary>
/// Description of the model that ModelBuilder.begin_model opens.
/// </summary>
public class Model : IDisposable {
  /// <summary>
  /// Native Model description that ModelBuilder.begin_model receives by pointer.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Model(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Model obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Model() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_spatial_proxies_Model(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Strings go across as temporary null-terminated copies that exist only for the call. The
  /// pending check that follows makes an error raised by the native setter surface at this
  /// assignment.
  /// </summary>
  public string name {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Model_name_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  public string guid {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Model_guid_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// The only non-string Model setter, and the only Model setter without a pending check.
  /// </summary>
  public double site_rotation {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Model_site_rotation_set(swigCPtr, value);
    } 
  }

  public string product_name {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Model_product_name_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  public string product_version {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Model_product_version_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  public Model() : this(mte_csharpPINVOKE.new_mte_spatial_proxies_Model(), true) {
  }
}

/// <summary>
/// Description of the building that ModelBuilder.begin_building opens.
/// </summary>
public class Building : IDisposable {
  /// <summary>
  /// Native Building description for ModelBuilder.begin_building; it carries only a name and a
  /// guid.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Building(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Building obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Building() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_spatial_proxies_Building(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string name {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Building_name_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  public string guid {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Building_guid_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  public Building() : this(mte_csharpPINVOKE.new_mte_spatial_proxies_Building(), true) {
  }
}

/// <summary>
/// Description of the space that ModelBuilder.begin_space opens.
/// </summary>
public class Space : IDisposable {
  /// <summary>
  /// Native Space description for ModelBuilder.begin_space.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Space(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Space obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Space() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_spatial_proxies_Space(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string name {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Space_name_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  public string guid {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Space_guid_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Takes this namespace's SpaceType, so the named values are Standard, Void and Adiabatic (0 to
  /// 2). The shade kinds 3 and 4 of ixrarix.mte.spatial.SpaceType are a different type and cannot
  /// be assigned here without a cast.
  /// </summary>
  public SpaceType type {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Space_type_set(swigCPtr, (int)value);
    } 
  }

  public Space() : this(mte_csharpPINVOKE.new_mte_spatial_proxies_Space(), true) {
  }
}

/// <summary>
/// Description of a surface added by ModelBuilder.add_surface with its outline.
/// </summary>
public class Surface : IDisposable {
  /// <summary>
  /// Native Surface description that ModelBuilder.add_surface receives with its points.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Surface(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Surface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Surface() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_spatial_proxies_Surface(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string guid {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Surface_guid_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Uses the spatial namespace's SurfaceType. Wall, Floor and Ceiling reach the engine as 1, 2 and
  /// 3, and Unknown as 0.
  /// </summary>
  public ixrarix.mte.spatial.SurfaceType type {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Surface_type_set(swigCPtr, (int)value);
    } 
  }

  public Surface() : this(mte_csharpPINVOKE.new_mte_spatial_proxies_Surface(), true) {
  }
}

/// <summary>
/// Description of an opening added by ModelBuilder.add_opening to the last surface.
/// </summary>
public class Opening : IDisposable {
  /// <summary>
  /// Native Opening description that ModelBuilder.add_opening receives with its points.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Opening(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Opening obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Opening() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_spatial_proxies_Opening(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string guid {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Opening_guid_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Also uses an enum from ixrarix.mte.spatial: Window, Door and Hole cross as 1, 2 and 3.
  /// </summary>
  public ixrarix.mte.spatial.OpeningType type {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Opening_type_set(swigCPtr, (int)value);
    } 
  }

  public Opening() : this(mte_csharpPINVOKE.new_mte_spatial_proxies_Opening(), true) {
  }
}

/// <summary>
/// Description of a planar (begin_shade) or 3D (begin_shade3d) shade.
/// </summary>
public class Shade : IDisposable {
  /// <summary>
  /// One proxy type serves both begin_shade, which also takes points, and begin_shade3d, which
  /// takes the proxy alone.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Shade(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Shade obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Shade() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_spatial_proxies_Shade(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string name {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Shade_name_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  public string guid {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Shade_guid_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Local and Topographical cross as 0 and 1, while the spatial SpaceType uses 3 and 4 for its
  /// shade kinds. Casting (ixrarix.mte.spatial.SpaceType)(int)ShadeType.Local gives 0, not
  /// LocalShade, so converting between the two needs an explicit mapping.
  /// </summary>
  public ShadeType type {
    set {
      mte_csharpPINVOKE.mte_spatial_proxies_Shade_type_set(swigCPtr, (int)value);
    } 
  }

  public Shade() : this(mte_csharpPINVOKE.new_mte_spatial_proxies_Shade(), true) {
  }
}

}
