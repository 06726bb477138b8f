/*
 * Wraps a native ComponentLocation that holds an XY position, a long multiplex layer and a Key
 * multiplex id; each is read and written directly in native memory. Public construction allocates
 * the native object and owns it. Dispose or the finalizer deletes it only when owned, and
 * swigRelease passes ownership out to the caller.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class ComponentLocation : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ComponentLocation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ComponentLocation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ComponentLocation obj) {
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

  ~ComponentLocation() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // After the first pass the handle is zero, so repeat calls skip both the delete and the reset.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_ComponentLocation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ComponentXY location {
    set {
      // A null value is sent as a zero handle. The setter leaves the passed wrapper's ownership
      // flag unchanged.
      mte_csharpPINVOKE.mte_hvac_ComponentLocation_location_set(swigCPtr, ComponentXY.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ComponentLocation_location_get(swigCPtr);
      // The result does not own its native memory, so disposing it leaves this location untouched.
      return (cPtr == IntPtr.Zero) ? null : new ComponentXY(cPtr, false);
    } 
  }

  public long multiplex_layer {
    set {
      mte_csharpPINVOKE.mte_hvac_ComponentLocation_multiplex_layer_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_ComponentLocation_multiplex_layer_get(swigCPtr);
    } 
  }

  public Key multiplex_id {
    set {
      // Key values cross the boundary as int and are cast back on read.
      mte_csharpPINVOKE.mte_hvac_ComponentLocation_multiplex_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_hvac_ComponentLocation_multiplex_id_get(swigCPtr);
    } 
  }

  public ComponentLocation() : this(mte_csharpPINVOKE.new_mte_hvac_ComponentLocation(), true) {
  }

}

}
