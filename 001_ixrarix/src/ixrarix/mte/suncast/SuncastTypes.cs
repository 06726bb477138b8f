/*
 * Pointer-only handles for native ShdFile and SunCastOptions objects. Each keeps the pointer in a
 * HandleRef with an ownership flag, and getCPtr gives the value native calls take, zero for null.
 */
namespace ixrarix.mte.suncast {

using System;
using System.Runtime.InteropServices;

public class ShdFile {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ShdFile(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ShdFile obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SunCastOptions {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SunCastOptions(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SunCastOptions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
