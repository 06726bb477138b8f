/*
 * Wraps one native model builder. The constructor creates it over a DataStore and takes ownership,
 * and Dispose or the finalizer deletes it at most once. Every other method passes the builder
 * pointer, plus the native pointers of its proxy arguments, to one mte_csharpPINVOKE entry. Apart
 * from is_valid, each method then checks the thread's pending slot and throws whatever the native
 * call left there, so a native error surfaces as an exception from that method rather than as a
 * return value.
 */
namespace ixrarix.mte.spatial {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Builds a model into a DataStore through nested begin/build pairs: model, then building, then
/// space or shade. Surfaces, openings, polygons and holes go to the element opened last. Breaking
/// the nesting raises a pending exception; is_valid reports whether the result can be used.
/// </summary>
public class ModelBuilder : IDisposable {
  /// <summary>
  /// Native builder pointer. Dispose resets it to a zero handle, and any call after that passes
  /// IntPtr.Zero to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native builder. The public constructor sets it; an
  /// internal caller can pass false to wrap a pointer it does not own, and then only the handle is
  /// dropped on dispose.
  /// </summary>
  protected bool swigCMemOwn;

  internal ModelBuilder(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ModelBuilder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs on the finalizer thread only when Dispose was never called, and frees an owned native
  /// builder there.
  /// </summary>
  ~ModelBuilder() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the native object is already released, so the runtime is told to
    // skip the finalizer.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes concurrent release attempts agree: whichever call takes it first deletes and
    // zeroes the handle, and a later call finds the zero handle and does nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete so that no later call can pass the same pointer to
          // delete_mte_spatial_ModelBuilder again.
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_spatial_ModelBuilder(swigCPtr);
        }
        // Zeroed whether or not the pointer was owned, so a disposed wrapper stops referring to
        // the native object in every case.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public void set_settings(ixrarix.mte.spatial.proxies.Settings settings) {
    // getCPtr turns a null settings argument into a zero pointer, so null is forwarded to the
    // engine rather than rejected here.
    mte_csharpPINVOKE.mte_spatial_ModelBuilder_set_settings(swigCPtr, ixrarix.mte.spatial.proxies.Settings.getCPtr(settings));
    // Retrieve empties the slot as it returns the exception, so each native error is thrown
    // exactly once.
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void set_location(ixrarix.mte.spatial.proxies.Location location) {
    mte_csharpPINVOKE.mte_spatial_ModelBuilder_set_location(swigCPtr, ixrarix.mte.spatial.proxies.Location.getCPtr(location));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void begin_model(ixrarix.mte.spatial.proxies.Model model) {
    mte_csharpPINVOKE.mte_spatial_ModelBuilder_begin_model(swigCPtr, ixrarix.mte.spatial.proxies.Model.getCPtr(model));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void build_model() {
    mte_csharpPINVOKE.mte_spatial_ModelBuilder_build_model(swigCPtr);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void begin_building(ixrarix.mte.spatial.proxies.Building building) {
    mte_csharpPINVOKE.mte_spatial_ModelBuilder_begin_building(swigCPtr, ixrarix.mte.spatial.proxies.Building.getCPtr(building));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void build_building() {
    mte_csharpPINVOKE.mte_spatial_ModelBuilder_build_building(swigCPtr);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void begin_space(ixrarix.mte.spatial.proxies.Space space) {
    mte_csharpPINVOKE.mte_spatial_ModelBuilder_begin_space(swigCPtr, ixrarix.mte.spatial.proxies.Space.getCPtr(space));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void build_space() {
    mte_csharpPINVOKE.mte_spatial_ModelBuilder_build_space(swigCPtr);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void add_surface(ixrarix.mte.spatial.proxies.Surface surface, ixrarix.std.Points points) {
    mte_csharpPINVOKE.mte_spatial_ModelBuilder_add_surface(swigCPtr, ixrarix.mte.spatial.proxies.Surface.getCPtr(surface), ixrarix.std.Points.getCPtr(points));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void add_opening(ixrarix.mte.spatial.proxies.Opening opening, ixrarix.std.Points points) {
    mte_csharpPINVOKE.mte_spatial_ModelBuilder_add_opening(swigCPtr, ixrarix.mte.spatial.proxies.Opening.getCPtr(opening), ixrarix.std.Points.getCPtr(points));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike begin_shade3d, this call passes a Points outline together with the shade proxy.
  /// </summary>
  public void begin_shade(ixrarix.mte.spatial.proxies.Shade shade, ixrarix.std.Points points) {
    mte_csharpPINVOKE.mte_spatial_ModelBuilder_begin_shade(swigCPtr, ixrarix.mte.spatial.proxies.Shade.getCPtr(shade), ixrarix.std.Points.getCPtr(points));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void build_shade() {
    mte_csharpPINVOKE.mte_spatial_ModelBuilder_build_shade(swigCPtr);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void begin_shade3d(ixrarix.mte.spatial.proxies.Shade shade) {
    mte_csharpPINVOKE.mte_spatial_ModelBuilder_begin_shade3d(swigCPtr, ixrarix.mte.spatial.proxies.Shade.getCPtr(shade));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// add_polygon and cut_hole pass only a point list and no target element; the native builder
  /// decides where the points apply.
  /// </summary>
  public void add_polygon(ixrarix.std.Points points) {
    mte_csharpPINVOKE.mte_spatial_ModelBuilder_add_polygon(swigCPtr, ixrarix.std.Points.getCPtr(points));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void build_shade3d() {
    mte_csharpPINVOKE.mte_spatial_ModelBuilder_build_shade3d(swigCPtr);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void cut_hole(ixrarix.std.Points points) {
    mte_csharpPINVOKE.mte_spatial_ModelBuilder_cut_hole(swigCPtr, ixrarix.std.Points.getCPtr(points));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool is_valid() {
    // is_valid does not read the pending slot. An exception set during this call stays pending
    // until the next wrapper on this thread that checks.
    bool ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_is_valid(swigCPtr);
    return ret;
  }

  public Key get_model_id() {
    // The native id arrives as a 64-bit long and is cast to Key only after the pending check, so a
    // failed call throws instead of returning an id.
    long ret = mte_csharpPINVOKE.mte_spatial_ModelBuilder_get_model_id(swigCPtr);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (Key)ret;
  }

  /// <summary>
  /// Creates the native builder from the store's pointer and takes ownership. Only that pointer is
  /// handed over; this class keeps no reference to the DataStore wrapper, and no pending check runs
  /// here.
  /// </summary>
  public ModelBuilder(ixrarix.mte.project.DataStore store) : this(mte_csharpPINVOKE.new_mte_spatial_ModelBuilder(ixrarix.mte.project.DataStore.getCPtr(store)), true) {
  }
}

}
