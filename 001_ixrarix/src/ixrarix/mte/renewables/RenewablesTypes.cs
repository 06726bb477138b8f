/*
 * Thin managed handles for four native renewables objects. Each keeps the native pointer in a
 * HandleRef together with an ownership flag. getCPtr turns a wrapper, or null, into the value that
 * mte_csharpPINVOKE entries take. None of these classes reads fields or frees native memory.
 */
namespace ixrarix.mte.renewables {

using System;
using System.Runtime.InteropServices;

public class CHP {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CHP(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef ties the pointer to this wrapper, so the wrapper stays reachable while a native
    // call that received the pointer is still running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CHP obj) {
    // A null wrapper maps to IntPtr.Zero instead of throwing, so null reaches native code as a
    // zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class Wind {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Wind(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Wind obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class PVPanel {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PVPanel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PVPanel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class PVType {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PVType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PVType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
