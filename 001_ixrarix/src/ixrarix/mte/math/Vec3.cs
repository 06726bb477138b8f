/*
 * Wraps a native three-component point as a disposable managed object. The public constructor
 * allocates it, and Dispose or the finalizer deletes it once.
 */
namespace ixrarix.mte.math {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A point or vector in metres.
/// </summary>
public class Vec3 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Vec3(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Vec3 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Vec3() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_math_Vec3(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Allocates natively from x, y and z and marks the wrapper as owner, so a using block frees it
  /// at its end; otherwise the finalizer does.
  /// </summary>
  public Vec3(double x, double y, double z) : this(mte_csharpPINVOKE.new_mte_math_Vec3(x, y, z), true) {
  }
}

}
