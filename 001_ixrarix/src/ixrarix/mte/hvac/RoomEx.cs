/*
 * Wraps a native RoomEx as a subclass of Room and exposes two airflow percentages through
 * mte_csharpPINVOKE. This class keeps its own handle to the RoomEx pointer, while the base holds
 * the pointer returned by the upcast call. Both share the inherited swigCMemOwn flag. Disposal
 * deletes through the RoomEx entry point and then hands on to the base.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class RoomEx : Room {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer as converted by the upcast call, while this class keeps the
  /// unconverted pointer for its own getters, setters and delete.
  /// </summary>
  internal RoomEx(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_RoomEx_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RoomEx obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(RoomEx obj) {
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
  /// The shared flag is cleared before deleting, so the base's disposal, which runs next, finds it
  /// already false. base.Dispose is called even when this handle was already zero, for example on a
  /// second Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_RoomEx(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public double space_condition_air_flow_percentage {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomEx_space_condition_air_flow_percentage_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomEx_space_condition_air_flow_percentage_get(swigCPtr);
      return ret;
    } 
  }

  public double ventilation_air_flow_percentage {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomEx_ventilation_air_flow_percentage_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomEx_ventilation_air_flow_percentage_get(swigCPtr);
      return ret;
    } 
  }

  public RoomEx() : this(mte_csharpPINVOKE.new_mte_hvac_RoomEx(), true) {
  }

}

}
