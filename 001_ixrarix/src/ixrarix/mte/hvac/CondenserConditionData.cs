/*
 * Wraps a native record of three doubles, vc, tect and delta_tc, whose getters and setters go
 * straight to native memory and keep no managed copy. ConditionData exposes a non-owning instance
 * of it through condenser_condition. A standalone instance from the public constructor owns its
 * native object and deletes it when disposed.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class CondenserConditionData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CondenserConditionData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CondenserConditionData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws for a non-owning wrapper. For an owned one, ownership is cleared before Dispose, so the
  /// native object survives and its pointer is returned for the caller to manage.
  /// </summary>
  internal static HandleRef swigRelease(CondenserConditionData obj) {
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

  ~CondenserConditionData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock makes concurrent Dispose calls run one at a time. The first call zeroes the handle,
  /// so the rest do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_CondenserConditionData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double vc {
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserConditionData_vc_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserConditionData_vc_get(swigCPtr);
    } 
  }

  public double tect {
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserConditionData_tect_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserConditionData_tect_get(swigCPtr);
    } 
  }

  public double delta_tc {
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserConditionData_delta_tc_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserConditionData_delta_tc_get(swigCPtr);
    } 
  }

  public CondenserConditionData() : this(mte_csharpPINVOKE.new_mte_hvac_CondenserConditionData(), true) {
  }

}

}
