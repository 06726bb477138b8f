/*
 * Wraps a native landscape record whose id, type, import id and geometry tag are read and written
 * straight through mte_csharpPINVOKE, with no value cached in the wrapper. Ownership follows the
 * same rule as the other wrappers: only an owning wrapper deletes the native record, once, on
 * Dispose or finalization.
 */
namespace ixrarix.mte.spatial {

using System;
using System.Runtime.InteropServices;

public class Landscape : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Landscape(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Landscape obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(Landscape obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~Landscape() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The handle is zeroed whether or not the wrapper owned the memory, so a released or non-owning
  /// wrapper becomes inert after disposal.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_spatial_Landscape(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Key id { 
    set {
      mte_csharpPINVOKE.mte_spatial_Landscape_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_spatial_Landscape_id_get(swigCPtr);
    } 
  }

  public LandscapeType type { 
    set {
      mte_csharpPINVOKE.mte_spatial_Landscape_type_set(swigCPtr, (int)value);
    } 
    get {
      return (LandscapeType)mte_csharpPINVOKE.mte_spatial_Landscape_type_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Both accessors check for a pending native exception, which the enum and id accessors do not.
  /// </summary>
  public string import_id { 
    set {
      mte_csharpPINVOKE.mte_spatial_Landscape_import_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_spatial_Landscape_import_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Stored natively as an int; casting back to Face does not validate the value.
  /// </summary>
  public ixrarix.mte.geometry.Face geom_tag { 
    set {
      mte_csharpPINVOKE.mte_spatial_Landscape_geom_tag_set(swigCPtr, (int)value);
    } 
    get {
      return (ixrarix.mte.geometry.Face)mte_csharpPINVOKE.mte_spatial_Landscape_geom_tag_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Creates a fresh native record owned by this wrapper.
  /// </summary>
  public Landscape() : this(mte_csharpPINVOKE.new_mte_spatial_Landscape(), true) {
  }

}

}
