/*
 * Wraps a native model record holding identification strings, a site rotation, a byte buffer and a
 * map of buildings. Each is exposed as a property that reads or writes the native field on every
 * access. String accessors rethrow any exception the native side left pending. Collection getters
 * return wrappers over native memory built with false as the second argument, or null when the
 * native pointer is zero. Only an owning wrapper, such as one made by the parameterless
 * constructor, deletes the native model, once, when disposed or finalized.
 */
namespace ixrarix.mte.spatial {

using System;
using System.Runtime.InteropServices;

public class Model : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set false by swigRelease so that the Dispose it calls leaves the native model for its new
  /// owner.
  /// </summary>
  protected bool swigCMemOwn;

  internal Model(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Model obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// A null argument yields a zero handle rather than an exception.
  /// </summary>
  internal static HandleRef swigRelease(Model obj) {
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

  ~Model() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zeroed handle make repeated Dispose calls and a later finalizer harmless.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_spatial_Model(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Key id { 
    set {
      mte_csharpPINVOKE.mte_spatial_Model_id_set(swigCPtr, (int)value);
    } 
    get {
      return (Key)mte_csharpPINVOKE.mte_spatial_Model_id_get(swigCPtr);
    } 
  }

  public string name { 
    set {
      mte_csharpPINVOKE.mte_spatial_Model_name_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_spatial_Model_name_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string import_id { 
    set {
      mte_csharpPINVOKE.mte_spatial_Model_import_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_spatial_Model_import_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string product_name { 
    set {
      mte_csharpPINVOKE.mte_spatial_Model_product_name_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_spatial_Model_product_name_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string product_version { 
    set {
      mte_csharpPINVOKE.mte_spatial_Model_product_version_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_spatial_Model_product_version_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Plain double passed by value; no exception check is made.
  /// </summary>
  public double site_rotation { 
    set {
      mte_csharpPINVOKE.mte_spatial_Model_site_rotation_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_spatial_Model_site_rotation_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Each get makes a new wrapper over the native buffer. The setter passes the handle of value to
  /// the native setter.
  /// </summary>
  public ixrarix.std.ByteVector geom_dat { 
    set {
      mte_csharpPINVOKE.mte_spatial_Model_geom_dat_set(swigCPtr, ixrarix.std.ByteVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_spatial_Model_geom_dat_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.ByteVector(cPtr, false);
    } 
  }

  /// <summary>
  /// Null when the native map pointer is zero. The wrapper is built with false as the second
  /// argument, like geom_dat.
  /// </summary>
  public ixrarix.std.KeyBuildingMap buildings { 
    set {
      mte_csharpPINVOKE.mte_spatial_Model_buildings_set(swigCPtr, ixrarix.std.KeyBuildingMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_spatial_Model_buildings_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.KeyBuildingMap(cPtr, false);
    } 
  }

  /// <summary>
  /// Allocates a native model and owns it.
  /// </summary>
  public Model() : this(mte_csharpPINVOKE.new_mte_spatial_Model(), true) {
  }

}

}
