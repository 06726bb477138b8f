/*
 * Wraps engine version, facet and space-summary data as managed objects over native memory.
 * SemanticVersion, OpeningsSummary and SpaceSummary have no Dispose and never free what they point
 * at; each property getter calls into native code on every read. FacetInfo is the one type here
 * that can own its native object: its public constructor allocates one, and Dispose or the
 * finalizer deletes it. SpaceSummary hands out OpeningsSummary views through its ext_openings and
 * int_openings properties.
 */
namespace ixrarix.mte {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Identifier of an object in a project; crosses the boundary as an int, and comes back as a long
/// from the functions that return one.
/// </summary>
public enum Key {
}

/// <summary>
/// Declares no named members, so a value carries only its integer.
/// </summary>
public enum StatusCode {
}

/// <summary>
/// current_mte_version hands out a non-owning view of an engine global.
/// </summary>
public class SemanticVersion {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SemanticVersion(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SemanticVersion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public int major {
    get {
      // Reads the field through native code on each access; nothing is cached in the wrapper.
      return mte_csharpPINVOKE.mte_SemanticVersion_major_get(swigCPtr);
    } 
  }

  public int minor {
    get {
      return mte_csharpPINVOKE.mte_SemanticVersion_minor_get(swigCPtr);
    } 
  }

  public int patch {
    get {
      return mte_csharpPINVOKE.mte_SemanticVersion_patch_get(swigCPtr);
    } 
  }
}

/// <summary>
/// Filled by get_facet_info; flags selects what is filled in (16 = area).
/// </summary>
public class FacetInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FacetInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FacetInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization; it takes the
  /// same path with disposing false.
  /// </summary>
  ~FacetInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serialises an explicit Dispose against the finalizer, and the zero check makes any
    // later call do nothing, because the first call leaves swigCPtr at zero.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete, so no later path can delete the same native object a second
          // time.
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_FacetInfo(swigCPtr);
        }
        // Zeroed whether or not the object was owned, so a non-owning wrapper also stops pointing
        // at native memory after Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uint flags {
    set {
      // Set flags before handing the object to get_facet_info, because flags must already hold the
      // selection when it fills the object in.
      mte_csharpPINVOKE.mte_FacetInfo_flags_set(swigCPtr, value);
    } 
  }

  public double area {
    get {
      double ret = mte_csharpPINVOKE.mte_FacetInfo_area_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a native FacetInfo and wraps it as owning (true), so Dispose or the finalizer
  /// deletes it exactly once.
  /// </summary>
  public FacetInfo() : this(mte_csharpPINVOKE.new_mte_FacetInfo(), true) {
  }
}

/// <summary>
/// Opening areas of one space, by kind; a view into its SpaceSummary.
/// </summary>
public class OpeningsSummary {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OpeningsSummary(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OpeningsSummary obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public double area_doors {
    get {
      double ret = mte_csharpPINVOKE.mte_OpeningsSummary_area_doors_get(swigCPtr);
      return ret;
    } 
  }

  public double area_windows {
    get {
      double ret = mte_csharpPINVOKE.mte_OpeningsSummary_area_windows_get(swigCPtr);
      return ret;
    } 
  }

  public double area_holes {
    get {
      double ret = mte_csharpPINVOKE.mte_OpeningsSummary_area_holes_get(swigCPtr);
      return ret;
    } 
  }
}

/// <summary>
/// Geometry summary of one space, as listed by get_model_summary; a view into that vector.
/// </summary>
public class SpaceSummary {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SpaceSummary(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SpaceSummary obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public string name {
    get {
      string ret = mte_csharpPINVOKE.mte_SpaceSummary_name_get(swigCPtr);
      // If the native string read records a pending exception, it is rethrown here, so the failure
      // surfaces as a managed exception instead of returning silently.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public double volume {
    get {
      double ret = mte_csharpPINVOKE.mte_SpaceSummary_volume_get(swigCPtr);
      return ret;
    } 
  }

  public double floor_area {
    get {
      double ret = mte_csharpPINVOKE.mte_SpaceSummary_floor_area_get(swigCPtr);
      return ret;
    } 
  }

  public double ext_wall_area {
    get {
      double ret = mte_csharpPINVOKE.mte_SpaceSummary_ext_wall_area_get(swigCPtr);
      return ret;
    } 
  }

  public double ext_floor_area {
    get {
      double ret = mte_csharpPINVOKE.mte_SpaceSummary_ext_floor_area_get(swigCPtr);
      return ret;
    } 
  }

  public double ext_roof_area {
    get {
      double ret = mte_csharpPINVOKE.mte_SpaceSummary_ext_roof_area_get(swigCPtr);
      return ret;
    } 
  }

  public double int_wall_area {
    get {
      double ret = mte_csharpPINVOKE.mte_SpaceSummary_int_wall_area_get(swigCPtr);
      return ret;
    } 
  }

  public double int_floor_area {
    get {
      double ret = mte_csharpPINVOKE.mte_SpaceSummary_int_floor_area_get(swigCPtr);
      return ret;
    } 
  }

  public double int_ceiling_area {
    get {
      double ret = mte_csharpPINVOKE.mte_SpaceSummary_int_ceiling_area_get(swigCPtr);
      return ret;
    } 
  }

  public OpeningsSummary ext_openings {
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_SpaceSummary_ext_openings_get(swigCPtr);
      // Returns a fresh non-owning wrapper on each read, or null when the native pointer is zero;
      // two reads give distinct objects over the same native memory, and dropping either one frees
      // nothing.
      return (cPtr == IntPtr.Zero) ? null : new OpeningsSummary(cPtr, false);
    } 
  }

  public OpeningsSummary int_openings {
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_SpaceSummary_int_openings_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new OpeningsSummary(cPtr, false);
    } 
  }
}

}
