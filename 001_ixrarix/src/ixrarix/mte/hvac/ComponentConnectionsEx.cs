/*
 * Wraps a native ComponentConnectionsEx, a subtype of ComponentConnections that adds inlet and
 * outlet index arrays to the inherited key vectors. The constructor converts the derived pointer
 * to the base pointer for ComponentConnections and keeps the derived pointer in its own handle for
 * the Ex calls. Disposal deletes through the derived native delete and then runs the base Dispose.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class ComponentConnectionsEx : ComponentConnections {
  /// <summary>
  /// Holds the derived-type pointer, which is separate from the base handle that holds the upcast
  /// pointer. The Ex properties must use this one.
  /// </summary>
  private HandleRef swigCPtr;

  internal ComponentConnectionsEx(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_ComponentConnectionsEx_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ComponentConnectionsEx obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ComponentConnectionsEx obj) {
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
  /// The shared ownership flag is cleared before the delete. The base.Dispose that follows
  /// therefore sees it false and only zeroes its own handle, so the same object is never deleted
  /// twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_ComponentConnectionsEx(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ixrarix.std.ConnectionIndexTypeArray inlet_indexes {
    set {
      mte_csharpPINVOKE.mte_hvac_ComponentConnectionsEx_inlet_indexes_set(swigCPtr, ixrarix.std.ConnectionIndexTypeArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ComponentConnectionsEx_inlet_indexes_get(swigCPtr);
      // The index array is wrapped without ownership, so disposing it never deletes the native
      // array.
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.ConnectionIndexTypeArray(cPtr, false);
    } 
  }

  public ixrarix.std.ConnectionIndexTypeArray outlet_indexes {
    set {
      mte_csharpPINVOKE.mte_hvac_ComponentConnectionsEx_outlet_indexes_set(swigCPtr, ixrarix.std.ConnectionIndexTypeArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ComponentConnectionsEx_outlet_indexes_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.ConnectionIndexTypeArray(cPtr, false);
    } 
  }

  public ComponentConnectionsEx() : this(mte_csharpPINVOKE.new_mte_hvac_ComponentConnectionsEx(), true) {
  }

}

}
