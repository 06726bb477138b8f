/*
 * Wraps a native RoomUnit as a subclass of Room, exposing an id and a radiator array through
 * mte_csharpPINVOKE. It keeps its own handle to the RoomUnit pointer and gives the base the upcast
 * pointer, sharing the inherited ownership flag. Disposal deletes through the RoomUnit entry point
 * while owned, zeroes the handle, then calls the base disposal.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class RoomUnit : Room {
  private HandleRef swigCPtr;

  internal RoomUnit(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_RoomUnit_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RoomUnit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(RoomUnit obj) {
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

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_RoomUnit(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The Key is cast to int for the setter and the returned int is cast back to Key, so only its
  /// integer value crosses the boundary.
  /// </summary>
  public Key hvac_id {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnit_hvac_id_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_RoomUnit_hvac_id_get(swigCPtr);
      return ret;
    } 
  }

  public ixrarix.std.RoomUnitRadiatorArray radiators {
    set {
      // getCPtr turns a null value into a zero handle before the call.
      mte_csharpPINVOKE.mte_hvac_RoomUnit_radiators_set(swigCPtr, ixrarix.std.RoomUnitRadiatorArray.getCPtr(value));
    } 
    get {
      // A zero pointer yields null. Otherwise the wrapper is built as non-owning, so disposing it
      // never deletes the array, which stays tied to this RoomUnit's native memory.
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_RoomUnit_radiators_get(swigCPtr);
      ixrarix.std.RoomUnitRadiatorArray ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.RoomUnitRadiatorArray(cPtr, false);
      return ret;
    } 
  }

  public RoomUnit() : this(mte_csharpPINVOKE.new_mte_hvac_RoomUnit(), true) {
  }

}

}
