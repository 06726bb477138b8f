/*
 * Managed handle for a native VariableDetails object: it only holds the pointer and the ownership
 * flag, and getCPtr maps null to a zero pointer.
 */
namespace ixrarix.mte.scenarios {

using System;
using System.Runtime.InteropServices;

public class VariableDetails {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VariableDetails(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VariableDetails obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
