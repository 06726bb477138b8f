/*
 * Wraps a native grouping-scheme record, exposing its id, name and space-group array as properties
 * that read and write the native fields directly through mte_csharpPINVOKE. The parameterless
 * constructor creates and owns the native record, which Dispose or the finalizer deletes once.
 * Wrappers made from a raw pointer through the internal constructor may not own it.
 */
namespace ixrarix.mte.spatial {

using System;
using System.Runtime.InteropServices;

public class GroupingScheme : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal GroupingScheme(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GroupingScheme obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native pointer to a new owner. Throws if this wrapper does not own it, and otherwise
  /// leaves this wrapper with a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(GroupingScheme obj) {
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

  ~GroupingScheme() {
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
          mte_csharpPINVOKE.delete_mte_spatial_GroupingScheme(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The enum travels as an int. The getter casts back without checking, so an unnamed value comes
  /// through as a plain Key number.
  /// </summary>
  public Key id { 
    set {
      mte_csharpPINVOKE.mte_spatial_GroupingScheme_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_spatial_GroupingScheme_id_get(swigCPtr);
    } 
  }

  public string name { 
    set {
      mte_csharpPINVOKE.mte_spatial_GroupingScheme_name_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_spatial_GroupingScheme_name_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The getter returns null for a zero native pointer. Otherwise it builds a wrapper with false as
  /// the second argument, the flag used in these classes for non-owning wrappers.
  /// </summary>
  public ixrarix.std.SpaceGroupArray space_groups { 
    set {
      mte_csharpPINVOKE.mte_spatial_GroupingScheme_space_groups_set(swigCPtr, ixrarix.std.SpaceGroupArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_spatial_GroupingScheme_space_groups_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.SpaceGroupArray(cPtr, false);
    } 
  }

  public GroupingScheme() : this(mte_csharpPINVOKE.new_mte_spatial_GroupingScheme(), true) {
  }

}

}
