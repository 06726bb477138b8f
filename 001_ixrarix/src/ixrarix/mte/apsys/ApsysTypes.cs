/*
 * Wraps a native object pointer in a managed handle that neither finalizes nor frees it; getCPtr
 * maps a null wrapper to a zero handle.
 */
namespace ixrarix.mte.apsys {

using System;
using System.Runtime.InteropServices;

public class ApacheSystem {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ApacheSystem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ApacheSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
