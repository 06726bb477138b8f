/*
 * Declares three enums with no members and two pointer-only handles. A memberless enum still has
 * int storage: its default is 0, and any other value comes only from a cast. FrameworkData and
 * MasterTemplate just carry a native pointer, and getCPtr turns null into a zero pointer.
 */
namespace ixrarix.mte.spatial.proxies {

using System;
using System.Runtime.InteropServices;

public enum BuildingType {
}

public enum Framework {
}

public enum SpaceUseType {
}

public class FrameworkData {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FrameworkData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FrameworkData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class MasterTemplate {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MasterTemplate(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MasterTemplate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
