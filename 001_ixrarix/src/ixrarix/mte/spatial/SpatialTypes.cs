/*
 * Declares LandscapeType, an enum with no named members, and a TranslucentShade handle that
 * carries only a native pointer and an ownership flag for passing to native calls.
 */
namespace ixrarix.mte.spatial {

using System;
using System.Runtime.InteropServices;

public enum LandscapeType {
}

public class TranslucentShade {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TranslucentShade(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TranslucentShade obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
