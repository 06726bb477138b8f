/*
 * Wraps a native integer x/y pair and provides a native ordering test, LessThan, with the usual
 * owned-handle lifetime. The public constructor allocates and owns its native object, while
 * wrappers built from existing pointers may not own theirs. ComponentLocation.location hands out
 * non-owning instances of this type.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class ComponentXY : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ComponentXY(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ComponentXY obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ComponentXY obj) {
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

  /// <summary>
  /// Runs only if Dispose was not called, because Dispose suppresses finalization. It deletes the
  /// native object only when this wrapper owns it.
  /// </summary>
  ~ComponentXY() {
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
          mte_csharpPINVOKE.delete_mte_hvac_ComponentXY(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int x {
    set {
      mte_csharpPINVOKE.mte_hvac_ComponentXY_x_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_ComponentXY_x_get(swigCPtr);
    } 
  }

  public int y {
    set {
      mte_csharpPINVOKE.mte_hvac_ComponentXY_y_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_ComponentXY_y_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The comparison runs on the native side, and a null other is passed as a zero handle. If that
  /// call records a pending exception, the exception is rethrown here and no result is returned.
  /// </summary>
  public bool LessThan(ComponentXY other) {
    bool ret = mte_csharpPINVOKE.mte_hvac_ComponentXY_LessThan(swigCPtr, ComponentXY.getCPtr(other));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ComponentXY() : this(mte_csharpPINVOKE.new_mte_hvac_ComponentXY(), true) {
  }

}

}
