/*
 * Wraps a native Connection record that links two components. It holds its own Key id, the Key ids
 * of the inlet and outlet components, and a connection index type for each end. Every property
 * reads or writes one native field, casting Key and ConnectionIndexType values to and from int at
 * the boundary. Lifetime uses the owned-handle scheme, in which only an owning wrapper deletes the
 * native object.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class Connection : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Connection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Connection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Example: an owned wrapper over pointer P returns P and is left with a zero handle and no
  /// ownership, and P itself is not deleted. A null argument yields a zero handle instead.
  /// </summary>
  internal static HandleRef swigRelease(Connection obj) {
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

  ~Connection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing flag is not read here. The same steps run from Dispose and from the finalizer,
  /// and a zeroed handle makes repeat calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_Connection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Key id {
    set {
      mte_csharpPINVOKE.mte_hvac_Connection_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_hvac_Connection_id_get(swigCPtr);
    } 
  }

  public Key inlet_component_id {
    set {
      mte_csharpPINVOKE.mte_hvac_Connection_inlet_component_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_hvac_Connection_inlet_component_id_get(swigCPtr);
    } 
  }

  public Key outlet_component_id {
    set {
      mte_csharpPINVOKE.mte_hvac_Connection_outlet_component_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_hvac_Connection_outlet_component_id_get(swigCPtr);
    } 
  }

  public ConnectionIndexType inlet_component_connection_index {
    set {
      // Both connection index properties cast to int for the native setter and back to
      // ConnectionIndexType on read.
      mte_csharpPINVOKE.mte_hvac_Connection_inlet_component_connection_index_set(swigCPtr, (int)value);
    } 
    get {
      return (ConnectionIndexType)mte_csharpPINVOKE.mte_hvac_Connection_inlet_component_connection_index_get(swigCPtr);
    } 
  }

  public ConnectionIndexType outlet_component_connection_index {
    set {
      mte_csharpPINVOKE.mte_hvac_Connection_outlet_component_connection_index_set(swigCPtr, (int)value);
    } 
    get {
      return (ConnectionIndexType)mte_csharpPINVOKE.mte_hvac_Connection_outlet_component_connection_index_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Allocates a new native Connection that this wrapper owns.
  /// </summary>
  public Connection() : this(mte_csharpPINVOKE.new_mte_hvac_Connection(), true) {
  }

}

}
