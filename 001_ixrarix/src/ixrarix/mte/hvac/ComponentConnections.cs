/*
 * Wraps a native ComponentConnections object behind a managed handle and exposes its inlet and
 * outlet key vectors as properties that read and write native memory through mte_csharpPINVOKE.
 * The public constructor allocates a native object that this wrapper owns. The internal
 * constructor adopts an existing pointer with an ownership flag chosen by the caller. Dispose, the
 * finalizer and swigRelease all go through Dispose(bool), which deletes the native object only
 * while this wrapper owns it and then zeroes the handle.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class ComponentConnections : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object. It is cleared before the delete or on
  /// release, so this path deletes at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal ComponentConnections(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ComponentConnections obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws for a non-owning wrapper. For an owned wrapper over pointer P, ownership is cleared
  /// first, so Dispose only zeroes the handle; P is then returned to the caller, still alive.
  /// </summary>
  internal static HandleRef swigRelease(ComponentConnections obj) {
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

  ~ComponentConnections() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps concurrent calls from both deleting. Once the handle is zero, any later call
    // does nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_ComponentConnections(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ixrarix.std.KeyVector inlet_connections {
    set {
      mte_csharpPINVOKE.mte_hvac_ComponentConnections_inlet_connections_set(swigCPtr, ixrarix.std.KeyVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ComponentConnections_inlet_connections_get(swigCPtr);
      // The returned vector does not own its native memory, so disposing it deletes nothing.
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.KeyVector(cPtr, false);
    } 
  }

  public ixrarix.std.KeyVector outlet_connections {
    set {
      mte_csharpPINVOKE.mte_hvac_ComponentConnections_outlet_connections_set(swigCPtr, ixrarix.std.KeyVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ComponentConnections_outlet_connections_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.KeyVector(cPtr, false);
    } 
  }

  public ComponentConnections() : this(mte_csharpPINVOKE.new_mte_hvac_ComponentConnections(), true) {
  }

}

}
