/*
 * Wraps two native geometry records, GlazingPercent and OrientedRectangle, as disposable C#
 * objects whose property reads and writes are calls through mte_csharpPINVOKE on a stored native
 * pointer. Each wrapper keeps that pointer together with an ownership flag. The public constructor
 * creates a new native object and owns it, while the internal constructor adopts an existing
 * pointer with whatever ownership the caller states. Dispose, the finalizer and swigRelease all
 * end in Dispose(bool), which deletes the native object only when the wrapper owns it and then
 * zeroes the pointer, so later property calls pass a zero handle.
 */
namespace ixrarix.mte.geometry {

using System;
using System.Runtime.InteropServices;

public class GlazingPercent : IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, so the wrapper stays reachable until
  /// each native call that receives the handle returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// This flag is cleared before the delete call and by swigRelease, so one wrapper reaches the
  /// delete entry point at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; with cMemoryOwn false, Dispose only zeroes the handle and
  /// never calls delete.
  /// </summary>
  internal GlazingPercent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Unwraps a wrapper for native calls, and a null wrapper becomes a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(GlazingPercent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership of the native object to the caller, and for a null argument it returns a zero
  /// handle. A wrapper that does not own its object throws ApplicationException, because there is
  /// nothing to give away.
  /// </summary>
  internal static HandleRef swigRelease(GlazingPercent obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      // The handle is saved before Dispose, which replaces swigCPtr with a zero handle. For an
      // owned wrapper over pointer P, the caller gets a handle to P, and the wrapper ends with a
      // zero handle and no ownership.
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~GlazingPercent() {
    Dispose(false);
  }

  /// <summary>
  /// Suppressing finalization stops the finalizer from running Dispose(false) later. A second run
  /// would find a zero handle and do nothing anyway.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes concurrent Dispose calls on one wrapper delete at most once.
    lock(this) {
      // A zero handle means the wrapper was already disposed or released, so repeat calls are
      // no-ops.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_geometry_GlazingPercent(swigCPtr);
        }
        // The handle is zeroed even for non-owned objects, so the wrapper stops pointing at memory
        // it never owned.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uint amount {
    set {
      mte_csharpPINVOKE.mte_geometry_GlazingPercent_amount_set(swigCPtr, value);
    } 
    get {
      uint ret = mte_csharpPINVOKE.mte_geometry_GlazingPercent_amount_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The GlazingMethod value crosses the native boundary as an int in both directions.
  /// </summary>
  public GlazingMethod method {
    set {
      mte_csharpPINVOKE.mte_geometry_GlazingPercent_method_set(swigCPtr, (int)value);
    } 
    get {
      GlazingMethod ret = (GlazingMethod)mte_csharpPINVOKE.mte_geometry_GlazingPercent_method_get(swigCPtr);
      return ret;
    } 
  }

  public GlazingPercent() : this(mte_csharpPINVOKE.new_mte_geometry_GlazingPercent(), true) {
  }

}

/// <summary>
/// Uses the same pointer-and-flag lifetime rules as GlazingPercent, with four double fields and a
/// Vec3 position.
/// </summary>
public class OrientedRectangle : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OrientedRectangle(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OrientedRectangle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OrientedRectangle obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~OrientedRectangle() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_geometry_OrientedRectangle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double width {
    set {
      mte_csharpPINVOKE.mte_geometry_OrientedRectangle_width_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_geometry_OrientedRectangle_width_get(swigCPtr);
      return ret;
    } 
  }

  public double height {
    set {
      mte_csharpPINVOKE.mte_geometry_OrientedRectangle_height_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_geometry_OrientedRectangle_height_get(swigCPtr);
      return ret;
    } 
  }

  public double rotation {
    set {
      mte_csharpPINVOKE.mte_geometry_OrientedRectangle_rotation_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_geometry_OrientedRectangle_rotation_get(swigCPtr);
      return ret;
    } 
  }

  public double inclination {
    set {
      mte_csharpPINVOKE.mte_geometry_OrientedRectangle_inclination_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_geometry_OrientedRectangle_inclination_get(swigCPtr);
      return ret;
    } 
  }

  public ixrarix.mte.math.Vec3 position {
    set {
      // Passes the given Vec3's pointer, or a zero handle when value is null.
      mte_csharpPINVOKE.mte_geometry_OrientedRectangle_position_set(swigCPtr, ixrarix.mte.math.Vec3.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_geometry_OrientedRectangle_position_get(swigCPtr);
      // Each read builds a new Vec3 with cMemoryOwn false over the returned pointer, so two reads
      // give two distinct C# objects; a zero pointer reads as null.
      ixrarix.mte.math.Vec3 ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.mte.math.Vec3(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a fresh native object that this wrapper owns.
  /// </summary>
  public OrientedRectangle() : this(mte_csharpPINVOKE.new_mte_geometry_OrientedRectangle(), true) {
  }

}

}
