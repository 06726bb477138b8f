/*
 * Wraps a native RoomAirflows object behind a HandleRef and reads and writes its single airflow
 * percentage through mte_csharpPINVOKE calls. The public constructor creates a new native object
 * and owns it. The internal constructor adopts an existing pointer with whatever ownership it is
 * given. Dispose, called directly or by the finalizer, deletes the native object only while owned,
 * then zeroes the handle so that later calls skip it.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class RoomAirflows : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RoomAirflows(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RoomAirflows obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Passes ownership to the caller. It throws if the wrapper does not own the memory, and clears
  /// the flag before Dispose so the native object survives. Dispose then zeroes the handle, and the
  /// pointer is returned.
  /// </summary>
  internal static HandleRef swigRelease(RoomAirflows obj) {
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

  ~RoomAirflows() {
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
          mte_csharpPINVOKE.delete_mte_hvac_RoomAirflows(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double cooling_heating_airflow_percentage {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomAirflows_cooling_heating_airflow_percentage_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomAirflows_cooling_heating_airflow_percentage_get(swigCPtr);
      return ret;
    } 
  }

  public RoomAirflows() : this(mte_csharpPINVOKE.new_mte_hvac_RoomAirflows(), true) {
  }

}

}
