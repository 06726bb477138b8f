/*
 * Declares FlowrateUnits, an enum with no named members, and pointer-only handles for native
 * AirExchange, InternalGain and SpaceThermalData objects. Each handle keeps the pointer in a
 * HandleRef together with an ownership flag. None defines Dispose or a finalizer, so no code here
 * releases the native memory.
 */
namespace ixrarix.mte.thermal {

using System;
using System.Runtime.InteropServices;

public enum FlowrateUnits {
}

public class AirExchange {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AirExchange(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AirExchange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class InternalGain {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal InternalGain(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(InternalGain obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SpaceThermalData {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SpaceThermalData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SpaceThermalData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
