/*
 * Declares three managed handles of identical shape over native objects. Code in this assembly
 * wraps pointers through the internal constructors and passes them back through getCPtr, and none
 * of the types frees native memory.
 */
namespace ixrarix.mte.cdb {

using System;
using System.Runtime.InteropServices;

public class Construction {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Construction(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper from being collected while a native call that receives the
    // handle is running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Construction obj) {
    // A null argument becomes a zero handle rather than throwing a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class Material {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Material(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Material obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class ExternalShading {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ExternalShading(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ExternalShading obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
