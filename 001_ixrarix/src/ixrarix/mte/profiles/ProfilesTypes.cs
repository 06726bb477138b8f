/*
 * Declares an enum with no named members and two managed handles over native objects that never
 * free what they point at.
 */
namespace ixrarix.mte.profiles {

using System;
using System.Runtime.InteropServices;

public enum UnitsType {
}

public class Profile {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Profile(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Profile obj) {
    // Null maps to a zero handle, which passes a null pointer to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class ProfileDaily {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ProfileDaily(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProfileDaily obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
