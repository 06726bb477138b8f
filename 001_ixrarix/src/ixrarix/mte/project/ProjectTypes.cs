/*
 * Wraps project-level native objects as managed handles. SimOptions is the only disposable type
 * here: it is built from a native pointer with an ownership flag, and its write-only properties
 * forward each value into native code. Dispose or the finalizer deletes its native object if the
 * wrapper owns it. The other types hold a pointer and a flag but never free anything.
 */
namespace ixrarix.mte.project {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Simulation and export options; get_sim_options returns a copy that set_sim_options stores back.
/// </summary>
public class SimOptions : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// SimOptions has no public constructor, so every instance comes from a native pointer wrapped
  /// here, owning or not according to cMemoryOwn.
  /// </summary>
  internal SimOptions(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SimOptions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SimOptions() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock plus the zero check let Dispose and the finalizer both run without a double delete,
    // because the second one sees swigCPtr already zero.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared first, so a re-entrant call under the same lock finds nothing to own.
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_project_SimOptions(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string project_filename {
    set {
      mte_csharpPINVOKE.mte_project_SimOptions_project_filename_set(swigCPtr, value);
      // If the native setter records a pending exception, it is rethrown here, so the failure
      // surfaces at the assignment.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  public string output_folder_path {
    set {
      mte_csharpPINVOKE.mte_project_SimOptions_output_folder_path_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
  }

  public bool use_import_ids {
    set {
      // Unlike the string setters, this call is not followed by a pending-exception check.
      mte_csharpPINVOKE.mte_project_SimOptions_use_import_ids_set(swigCPtr, value);
    } 
  }
}


/// <summary>
/// It has no named members, so IdType values are bare integers.
/// </summary>
public enum IdType {
}

public class DefaultAssignments {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DefaultAssignments(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DefaultAssignments obj) {
    // A null DefaultAssignments becomes a zero handle for native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class EmbeddedFileRecord {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EmbeddedFileRecord(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EmbeddedFileRecord obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class Location {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Location(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Location obj) {
    // Returns the handle stored at construction; a null Location yields a zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class PlenumAssociations {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PlenumAssociations(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PlenumAssociations obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class ProjectSettings {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ProjectSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProjectSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SolarAnalysisOptions {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SolarAnalysisOptions(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SolarAnalysisOptions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class ApacheSystems {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ApacheSystems(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ApacheSystems obj) {
    // The same null handling applies: a missing ApacheSystems reaches native code as a zero
    // pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
