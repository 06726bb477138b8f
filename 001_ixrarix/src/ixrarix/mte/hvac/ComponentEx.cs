/*
 * Wraps a native ComponentEx, a Component subtype that carries a category enum and integer x and y
 * positions. The base Component receives the upcast pointer, while this class keeps the derived
 * pointer for its own property calls. The ownership flag is inherited from Component, and both
 * dispose levels share it.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class ComponentEx : Component {
  private HandleRef swigCPtr;

  internal ComponentEx(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_ComponentEx_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ComponentEx obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ComponentEx obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Deletes through the derived native delete first and clears the flag, so base.Dispose does not
  /// delete again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_ComponentEx(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ComponentCategory category {
    set {
      // The enum crosses the boundary as its int value and is cast back on read. An int that
      // matches no named member comes back unchanged as that number.
      mte_csharpPINVOKE.mte_hvac_ComponentEx_category_set(swigCPtr, (int)value);
    } 
    get {
      return (ComponentCategory)mte_csharpPINVOKE.mte_hvac_ComponentEx_category_get(swigCPtr);
    } 
  }

  public int xpos {
    set {
      mte_csharpPINVOKE.mte_hvac_ComponentEx_xpos_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_ComponentEx_xpos_get(swigCPtr);
    } 
  }

  public int ypos {
    set {
      mte_csharpPINVOKE.mte_hvac_ComponentEx_ypos_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_ComponentEx_ypos_get(swigCPtr);
    } 
  }

  public ComponentEx() : this(mte_csharpPINVOKE.new_mte_hvac_ComponentEx(), true) {
  }

}

}
