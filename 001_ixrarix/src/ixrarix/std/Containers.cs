/*
 * Wraps some of the engine's native standard-library containers so C# code can build point loops
 * and read model, summary, key, building, space and surface collections. Each wrapper holds a
 * HandleRef to the native object; some also own it and free it in Dispose. getCPtr turns a
 * wrapper, or null, into the handle that the mte_csharpPINVOKE calls take. The vectors and maps
 * read items lazily by index or key, one native call per item, and return element wrappers that do
 * not own their memory. After each call that can fail, a pending native exception is rethrown in
 * C#.
 */
namespace ixrarix.std {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// std::vector of Vec3: the outline or hole loop handed to the model builder.
/// </summary>
public class Points : IDisposable {
  /// <summary>
  /// Native address paired with this wrapper; HandleRef keeps the wrapper reachable until a
  /// P/Invoke call using it returns, so the finalizer cannot delete the vector mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native vector; element views and borrowed vectors
  /// pass false.
  /// </summary>
  protected bool swigCMemOwn;

  internal Points(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native code receives a null pointer instead of C#
  /// raising a NullReferenceException here.
  /// </summary>
  internal static HandleRef getCPtr(Points obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was not called, because Dispose suppresses finalization.
  /// </summary>
  ~Points() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Idempotent: the first run zeroes the handle, so a second Dispose or a later finalizer finds
  /// IntPtr.Zero and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so no later path can delete the same native
          // vector again.
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_Points(swigCPtr);
        }
        // After this, every later call through this wrapper passes a null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Appends x to the native vector; a null x is passed on as a zero handle, and any error the
  /// native side records is rethrown by the check below.
  /// </summary>
  public void Add(ixrarix.mte.math.Vec3 x) {
    mte_csharpPINVOKE.std_Points_Add(swigCPtr, ixrarix.mte.math.Vec3.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The only public constructor: it creates an empty native vector that this wrapper owns, so
  /// Dispose or the finalizer deletes it.
  /// </summary>
  public Points() : this(mte_csharpPINVOKE.new_std_Points(), true) {
  }
}

/// <summary>
/// std::vector of the models of a project, returned by DataStore.get_models.
/// </summary>
public class ModelVector : IDisposable, IEnumerable<ixrarix.mte.spatial.Model> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ModelVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ModelVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ModelVector() {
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
          mte_csharpPINVOKE.delete_std_ModelVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int Count {
    get {
      uint ret = mte_csharpPINVOKE.std_ModelVector_size(swigCPtr);
      // The native size is unsigned; a size above int.MaxValue would become negative in this cast.
      return (int)ret;
    }
  }

  private ixrarix.mte.spatial.Model getitem(int index) {
    IntPtr cPtr = mte_csharpPINVOKE.std_ModelVector_getitem(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    // The element wrapper is built with ownership false, so disposing or collecting it never frees
    // memory inside the vector.
    return (cPtr == IntPtr.Zero) ? null : new ixrarix.mte.spatial.Model(cPtr, false);
  }

  /// <summary>
  /// The items are views into the vector; use them while the vector is alive.
  /// </summary>
  public IEnumerator<ixrarix.mte.spatial.Model> GetEnumerator() {
    // Count is read once when enumeration starts, so for a vector of 3 items the loop asks for
    // indexes 0, 1 and 2 only, whatever happens to the vector meanwhile.
    for (int i = 0, n = Count; i < n; i++)
      yield return getitem(i);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

/// <summary>
/// std::vector of space summaries, returned by get_model_summary.
/// </summary>
public class SpaceSummaryVector : IDisposable, IEnumerable<ixrarix.mte.SpaceSummary> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SpaceSummaryVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SpaceSummaryVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SpaceSummaryVector() {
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
          mte_csharpPINVOKE.delete_std_SpaceSummaryVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int Count {
    get {
      uint ret = mte_csharpPINVOKE.std_SpaceSummaryVector_size(swigCPtr);
      return (int)ret;
    }
  }

  private ixrarix.mte.SpaceSummary getitem(int index) {
    IntPtr cPtr = mte_csharpPINVOKE.std_SpaceSummaryVector_getitem(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new ixrarix.mte.SpaceSummary(cPtr, false);
  }

  /// <summary>
  /// The items are views into the vector; use them while the vector is alive.
  /// </summary>
  public IEnumerator<ixrarix.mte.SpaceSummary> GetEnumerator() {
    // Lazy: nothing native is called until the first MoveNext, and each step makes one getitem
    // call with its own pending-exception check.
    for (int i = 0, n = Count; i < n; i++)
      yield return getitem(i);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

/// <summary>
/// std::vector of keys.
/// </summary>
public class KeyVector : IEnumerable<ixrarix.mte.Key> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal KeyVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(KeyVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public int Count {
    get {
      uint ret = mte_csharpPINVOKE.std_KeyVector_size(swigCPtr);
      return (int)ret;
    }
  }

  private ixrarix.mte.Key getitem(int index) {
    int ret = mte_csharpPINVOKE.std_KeyVector_getitem(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    // The native int is cast straight to Key, so the enumerator yields key values rather than
    // wrappers tied to the vector's memory.
    return (ixrarix.mte.Key)ret;
  }

  /// <summary>
  /// The items are views into the vector; use them while the vector is alive.
  /// </summary>
  public IEnumerator<ixrarix.mte.Key> GetEnumerator() {
    for (int i = 0, n = Count; i < n; i++)
      yield return getitem(i);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

/// <summary>
/// std::map of the buildings of a model, by key.
/// </summary>
public class KeyBuildingMap : IEnumerable<KeyValuePair<ixrarix.mte.Key, ixrarix.mte.spatial.Building>> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal KeyBuildingMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(KeyBuildingMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Private: outside code reaches buildings only by enumerating the map.
  /// </summary>
  private ixrarix.mte.spatial.Building this[ixrarix.mte.Key key] {
    get {
      IntPtr cPtr = mte_csharpPINVOKE.std_KeyBuildingMap_getitem(swigCPtr, (int)key);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.mte.spatial.Building(cPtr, false);
    }
  }

  /// <summary>
  /// Walks the map in key order with a native iterator, which is released at the end of the walk.
  /// </summary>
  public IEnumerator<KeyValuePair<ixrarix.mte.Key, ixrarix.mte.spatial.Building>> GetEnumerator() {
    // The iterator is created on the first MoveNext, before the try, so the finally releases it
    // only once creation has succeeded.
    IntPtr iter = mte_csharpPINVOKE.std_KeyBuildingMap_create_iterator_begin(swigCPtr);
    try {
      // The size is fixed here; the loop calls get_next_key that many times, and each key then
      // costs a second native lookup through the indexer.
      uint size = mte_csharpPINVOKE.std_KeyBuildingMap_size(swigCPtr);
      for (uint i = 0; i < size; i++) {
        ixrarix.mte.Key key = (ixrarix.mte.Key)mte_csharpPINVOKE.std_KeyBuildingMap_get_next_key(swigCPtr, iter);
        yield return new KeyValuePair<ixrarix.mte.Key, ixrarix.mte.spatial.Building>(key, this[key]);
      }
    } finally {
      // Runs when the walk ends or the enumerator is disposed, as foreach does; an enumerator
      // dropped mid-walk without Dispose keeps the native iterator.
      mte_csharpPINVOKE.std_KeyBuildingMap_destroy_iterator(swigCPtr, iter);
    }
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

/// <summary>
/// std::map of the spaces of a building, by key.
/// </summary>
public class KeySpaceMap : IEnumerable<KeyValuePair<ixrarix.mte.Key, ixrarix.mte.spatial.Space>> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal KeySpaceMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(KeySpaceMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private ixrarix.mte.spatial.Space this[ixrarix.mte.Key key] {
    get {
      IntPtr cPtr = mte_csharpPINVOKE.std_KeySpaceMap_getitem(swigCPtr, (int)key);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.mte.spatial.Space(cPtr, false);
    }
  }

  /// <summary>
  /// Walks the map in key order with a native iterator, which is released at the end of the walk.
  /// </summary>
  public IEnumerator<KeyValuePair<ixrarix.mte.Key, ixrarix.mte.spatial.Space>> GetEnumerator() {
    IntPtr iter = mte_csharpPINVOKE.std_KeySpaceMap_create_iterator_begin(swigCPtr);
    try {
      uint size = mte_csharpPINVOKE.std_KeySpaceMap_size(swigCPtr);
      for (uint i = 0; i < size; i++) {
        ixrarix.mte.Key key = (ixrarix.mte.Key)mte_csharpPINVOKE.std_KeySpaceMap_get_next_key(swigCPtr, iter);
        yield return new KeyValuePair<ixrarix.mte.Key, ixrarix.mte.spatial.Space>(key, this[key]);
      }
    } finally {
      mte_csharpPINVOKE.std_KeySpaceMap_destroy_iterator(swigCPtr, iter);
    }
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

/// <summary>
/// std::map of the surfaces of a building, by key.
/// </summary>
public class KeySurfaceMap {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal KeySurfaceMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(KeySurfaceMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Lookup by key is the only access this map offers; it has no Count or enumerator. A zero
  /// pointer from native code comes back as null.
  /// </summary>
  public ixrarix.mte.spatial.Surface this[ixrarix.mte.Key key] {
    get {
      IntPtr cPtr = mte_csharpPINVOKE.std_KeySurfaceMap_getitem(swigCPtr, (int)key);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.mte.spatial.Surface(cPtr, false);
    }
  }
}

}
