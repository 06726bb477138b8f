/*
 * Wraps a native ConditionData that groups a chiller condition record and a condenser condition
 * record. Each is reached through a property that returns a new non-owning wrapper over the native
 * sub-object and accepts a wrapper whose handle goes to the native setter. This object's own
 * native memory is deleted by Dispose or the finalizer only when this wrapper owns it.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class ConditionData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ConditionData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConditionData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ConditionData obj) {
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

  ~ConditionData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zeroed handle makes repeated disposal a no-op.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_ConditionData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ChillerConditionData chiller_condition {
    set {
      mte_csharpPINVOKE.mte_hvac_ConditionData_chiller_condition_set(swigCPtr, ChillerConditionData.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ConditionData_chiller_condition_get(swigCPtr);
      // Each get builds a new wrapper, so two reads give two managed objects, over the same
      // pointer when the native side returns the same one.
      return (cPtr == IntPtr.Zero) ? null : new ChillerConditionData(cPtr, false);
    } 
  }

  public CondenserConditionData condenser_condition {
    set {
      // A null value goes to native code as a zero handle.
      mte_csharpPINVOKE.mte_hvac_ConditionData_condenser_condition_set(swigCPtr, CondenserConditionData.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ConditionData_condenser_condition_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new CondenserConditionData(cPtr, false);
    } 
  }

  /// <summary>
  /// Public construction allocates the native object and owns it.
  /// </summary>
  public ConditionData() : this(mte_csharpPINVOKE.new_mte_hvac_ConditionData(), true) {
  }

}

}
