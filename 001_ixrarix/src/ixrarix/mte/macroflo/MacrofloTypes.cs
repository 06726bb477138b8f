/*
 * Declares two managed handles over native objects, each keeping a pointer and an ownership flag.
 * Neither has a finalizer or Dispose, so neither frees native memory.
 */
namespace ixrarix.mte.macroflo {

using System;
using System.Runtime.InteropServices;

public class MacrofloOpening {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MacrofloOpening(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MacrofloOpening obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class PressureCoefficients {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PressureCoefficients(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PressureCoefficients obj) {
    // A null argument yields a zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
