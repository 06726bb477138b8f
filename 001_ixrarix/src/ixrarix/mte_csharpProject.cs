using System;

namespace ixrarix {
public partial class mte_csharp {
  /// <summary>
  /// Routes the engine's log lines at or above severity to the appender, and, for a non-empty
  /// log_file, those at or above file_severity to that file. Keep the appender alive.
  /// </summary>
  public static void init_logging_ex(ixrarix.mte.logging.ILogAppender appender, ixrarix.mte.logging.Severity severity, ixrarix.mte.logging.Severity file_severity, string log_file) {
    mte_csharpPINVOKE.init_logging_ex(ixrarix.mte.logging.ILogAppender.getCPtr(appender), (int)severity, (int)file_severity, log_file);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static bool set_datafolder(string path) {
    bool ret = mte_csharpPINVOKE.set_datafolder(path);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool set_weatherfile_folder(string path) {
    bool ret = mte_csharpPINVOKE.set_weatherfile_folder(path);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.SemanticVersion current_mte_version { get {
      IntPtr cPtr = mte_csharpPINVOKE.current_mte_version_get();
      ixrarix.mte.SemanticVersion ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.mte.SemanticVersion(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Reads a saved project; null when the file cannot be read as one. The store is owned by the
  /// wrapper: close_project only closes it, and Dispose frees it.
  /// </summary>
  public static ixrarix.mte.project.DataStore open_project(string filename) {
    IntPtr cPtr = mte_csharpPINVOKE.open_project(filename);
    ixrarix.mte.project.DataStore ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.mte.project.DataStore(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.project.DataStore create_project() {
    IntPtr cPtr = mte_csharpPINVOKE.create_project();
    ixrarix.mte.project.DataStore ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.mte.project.DataStore(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void close_project(ixrarix.mte.project.DataStore store) {
    mte_csharpPINVOKE.close_project(ixrarix.mte.project.DataStore.getCPtr(store));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes the model as &lt;project_filename&gt;.cdm into the output folder of the store's sim
  /// options.
  /// </summary>
  public static bool export_cdm(ixrarix.mte.project.DataStore store, ixrarix.mte.Key model_id, string options, bool include_shading) {
    bool ret = mte_csharpPINVOKE.export_cdm(ixrarix.mte.project.DataStore.getCPtr(store), (int)model_id, options, include_shading);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.std.SpaceSummaryVector get_model_summary(ixrarix.mte.project.DataStore store, ixrarix.mte.Key model_id) {
    ixrarix.std.SpaceSummaryVector ret = new ixrarix.std.SpaceSummaryVector(mte_csharpPINVOKE.get_model_summary(ixrarix.mte.project.DataStore.getCPtr(store), (int)model_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a handle for get_facet_info; every handle must be given back to finish_geometry_engine.
  /// </summary>
  public static int initialise_geometry_engine(ixrarix.mte.project.DataStore store, ixrarix.mte.Key model_id) {
    int ret = mte_csharpPINVOKE.initialise_geometry_engine(ixrarix.mte.project.DataStore.getCPtr(store), (int)model_id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool get_facet_info(int geo, ixrarix.mte.geometry.Face facet, ixrarix.mte.geometry.Face body, ixrarix.mte.FacetInfo info) {
    bool ret = mte_csharpPINVOKE.get_facet_info(geo, (int)facet, (int)body, ixrarix.mte.FacetInfo.getCPtr(info));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void finish_geometry_engine(int geo) {
    mte_csharpPINVOKE.finish_geometry_engine(geo);
  }
}

}
