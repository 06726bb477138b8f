/*
 * Declares an enum with no named members and three managed handles over native objects, each
 * holding a pointer plus an ownership flag. None of the handles has a finalizer or Dispose, so
 * none releases native memory.
 */
namespace ixrarix.mte.fuels {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Without named members, any Fuel value is just its integer.
/// </summary>
public enum Fuel {
}

public class EnergyMeter {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EnergyMeter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EnergyMeter obj) {
    // Null becomes a zero handle for the native side.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class EnergySource {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EnergySource(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EnergySource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class FuelEmissionFactors {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FuelEmissionFactors(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FuelEmissionFactors obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
