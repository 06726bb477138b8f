/*
 * Declares six managed handle types, each holding only a pointer to a native object and a flag
 * saying whether that object is owned. Code in this assembly wraps a native pointer through the
 * internal constructor and later passes the wrapper back to native calls through getCPtr. None of
 * these types has a finalizer or Dispose, so none of them frees native memory itself.
 */
namespace ixrarix.mte {

using System;
using System.Runtime.InteropServices;

public class IBatchRunner {
  /// <summary>
  /// HandleRef keeps this wrapper reachable until any platform-invoke call that takes the handle
  /// returns, so the GC cannot collect the wrapper mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IBatchRunner(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IBatchRunner obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer instead of the
    // call failing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class ApacheSimulationOptions {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ApacheSimulationOptions(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ApacheSimulationOptions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class BatchImportOptions {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BatchImportOptions(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BatchImportOptions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class IBatchProgress {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IBatchProgress(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IBatchProgress obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class ImportSettings {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ImportSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ImportSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class VeJsonOpts {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VeJsonOpts(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VeJsonOpts obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
