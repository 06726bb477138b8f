/*
 * Exposes a native engine through static C# wrappers: model imports into a DataStore, profile
 * loading, shading-file reading and CSV export, XML and JSON probing or processing, a batch
 * runner, and version constants. Each wrapper turns its wrapper-object arguments into native
 * handles with getCPtr and turns enum arguments into int before calling the matching
 * mte_csharpPINVOKE entry point. Most wrappers then check SWIGPendingException.Pending and rethrow
 * the stored exception before returning, so a native error reaches the caller as a managed
 * exception instead of a return value. The batch functions share one pattern: create_batch_runner
 * yields an IBatchRunner whose handle every later batch call takes.
 */
using System;

namespace ixrarix {
public partial class mte_csharp {
  /// <summary>
  /// The result comes back as a native long and is cast to Key. The pending-exception check runs
  /// before the return, so a failed import throws and never yields a Key.
  /// </summary>
  public static ixrarix.mte.Key import_common_data_model(ixrarix.mte.project.DataStore store, string filename) {
    long ret = mte_csharpPINVOKE.import_common_data_model__SWIG_1(ixrarix.mte.project.DataStore.getCPtr(store), filename);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.Key)ret;
  }

  /// <summary>
  /// This overload passes location, year, weather file, building type and space-use map to native
  /// entry point 0. building_type crosses as its int value, and the map is sent by its native
  /// handle.
  /// </summary>
  public static ixrarix.mte.Key import_gem_gsk(ixrarix.mte.project.DataStore store, string filename, double latitude, double longitude, uint standard_year, string weatherfile, ixrarix.mte.spatial.proxies.BuildingType building_type, ixrarix.std.SpaceUseTypeMap space_use_types) {
    long ret = mte_csharpPINVOKE.import_gem_gsk__SWIG_0(ixrarix.mte.project.DataStore.getCPtr(store), filename, latitude, longitude, standard_year, weatherfile, (int)building_type, ixrarix.std.SpaceUseTypeMap.getCPtr(space_use_types));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.Key)ret;
  }

  /// <summary>
  /// Each overload of import_gem_gsk calls its own native entry point, numbered 0, 1 and 2 by
  /// argument count. Which one runs is decided by the C# overload, not by a check at run time.
  /// </summary>
  public static ixrarix.mte.Key import_gem_gsk(ixrarix.mte.project.DataStore store, string filename, ixrarix.mte.ImportSettings settings) {
    long ret = mte_csharpPINVOKE.import_gem_gsk__SWIG_1(ixrarix.mte.project.DataStore.getCPtr(store), filename, ixrarix.mte.ImportSettings.getCPtr(settings));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.Key)ret;
  }

  /// <summary>
  /// Only the store and filename are sent. Whatever values the longer overloads would supply are
  /// left to native entry point 2.
  /// </summary>
  public static ixrarix.mte.Key import_gem_gsk(ixrarix.mte.project.DataStore store, string filename) {
    long ret = mte_csharpPINVOKE.import_gem_gsk__SWIG_2(ixrarix.mte.project.DataStore.getCPtr(store), filename);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.Key)ret;
  }

  public static ixrarix.mte.Key import_icljson(ixrarix.mte.project.DataStore store, string filename, ixrarix.mte.ImportSettings settings) {
    long ret = mte_csharpPINVOKE.import_icljson__SWIG_0(ixrarix.mte.project.DataStore.getCPtr(store), filename, ixrarix.mte.ImportSettings.getCPtr(settings));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.Key)ret;
  }

  /// <summary>
  /// This overload omits ImportSettings and goes to native entry point 1 instead of 0.
  /// </summary>
  public static ixrarix.mte.Key import_icljson(ixrarix.mte.project.DataStore store, string filename) {
    long ret = mte_csharpPINVOKE.import_icljson__SWIG_1(ixrarix.mte.project.DataStore.getCPtr(store), filename);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.Key)ret;
  }

  /// <summary>
  /// The result vector is passed by its native pointer, so the native call works on the caller's
  /// DailyProfileVector itself. The bool reports the outcome, and a pending native exception is
  /// thrown before it is returned.
  /// </summary>
  public static bool load_daily_profiles(string pdb_filename, ixrarix.std.DailyProfileVector daily_profiles) {
    bool ret = mte_csharpPINVOKE.load_daily_profiles(pdb_filename, ixrarix.std.DailyProfileVector.getCPtr(daily_profiles));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// units crosses the boundary as its int value. The returned string is passed back unchanged
  /// after the pending-exception check.
  /// </summary>
  public static string create_user_profile(ixrarix.mte.project.DataStore store, string alias, ixrarix.mte.profiles.UnitsType units, string input) {
    string ret = mte_csharpPINVOKE.create_user_profile(ixrarix.mte.project.DataStore.getCPtr(store), alias, (int)units, input);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each read of this property calls the native getter again. Its value is not cached on the
  /// managed side.
  /// </summary>
  public static double shd_invalid_area { get {
      return mte_csharpPINVOKE.shd_invalid_area_get();
    } 
  }

  public static double shd_zero_area { get {
      return mte_csharpPINVOKE.shd_zero_area_get();
    } 
  }

  /// <summary>
  /// Typed uint, unlike the two area properties above, which are double.
  /// </summary>
  public static uint shd_no_index { get {
      return mte_csharpPINVOKE.shd_no_index_get();
    } 
  }

  /// <summary>
  /// The native result is wrapped with the ownership flag set to true, so the ShdFile wrapper owns
  /// that native object. The wrapper is built before the pending-exception check, so on failure the
  /// exception is thrown after the wrapper already exists.
  /// </summary>
  public static ixrarix.mte.suncast.ShdFile read_shd_file(string filename) {
    ixrarix.mte.suncast.ShdFile ret = new ixrarix.mte.suncast.ShdFile(mte_csharpPINVOKE.read_shd_file(filename), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The ShdFile is passed by its native handle, typically one returned by read_shd_file. The bool
  /// result is returned after the exception check.
  /// </summary>
  public static bool write_shd_to_csv(string filename, ixrarix.mte.suncast.ShdFile shd_file) {
    bool ret = mte_csharpPINVOKE.write_shd_to_csv(filename, ixrarix.mte.suncast.ShdFile.getCPtr(shd_file));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string locate_ve_json(string filename) {
    string ret = mte_csharpPINVOKE.locate_ve_json(filename);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The store and the VeJsonOpts are both passed as native handles. The bool comes back after any
  /// pending native exception has been thrown.
  /// </summary>
  public static bool import_ve_json(ixrarix.mte.project.DataStore store, string filename, ixrarix.mte.VeJsonOpts opts) {
    bool ret = mte_csharpPINVOKE.import_ve_json(ixrarix.mte.project.DataStore.getCPtr(store), filename, ixrarix.mte.VeJsonOpts.getCPtr(opts));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool compile_ve_json(string filename, ixrarix.mte.VeJsonOpts opts) {
    bool ret = mte_csharpPINVOKE.compile_ve_json(filename, ixrarix.mte.VeJsonOpts.getCPtr(opts));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool extract_ve_json(string filename, ixrarix.mte.VeJsonOpts opts) {
    bool ret = mte_csharpPINVOKE.extract_ve_json(filename, ixrarix.mte.VeJsonOpts.getCPtr(opts));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call returns a string for the given file name. It is returned as-is once no
  /// exception is pending.
  /// </summary>
  public static string probe_xml_type(string filename) {
    string ret = mte_csharpPINVOKE.probe_xml_type(filename);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ixrarix.mte.Key import_vexml(ixrarix.mte.project.DataStore store, string filename, ixrarix.mte.ImportSettings settings) {
    long ret = mte_csharpPINVOKE.import_vexml__SWIG_0(ixrarix.mte.project.DataStore.getCPtr(store), filename, ixrarix.mte.ImportSettings.getCPtr(settings));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.Key)ret;
  }

  public static ixrarix.mte.Key import_vexml(ixrarix.mte.project.DataStore store, string filename) {
    long ret = mte_csharpPINVOKE.import_vexml__SWIG_1(ixrarix.mte.project.DataStore.getCPtr(store), filename);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.Key)ret;
  }

  /// <summary>
  /// This overload takes the content and its length as uint instead of a file name. Unlike the
  /// filename overloads, it returns the cast value directly with no pending-exception check.
  /// </summary>
  public static ixrarix.mte.Key import_vexml(ixrarix.mte.project.DataStore store, string vexml, uint string_length) {
    return (ixrarix.mte.Key)mte_csharpPINVOKE.import_vexml__SWIG_2(ixrarix.mte.project.DataStore.getCPtr(store), vexml, string_length);
  }

  public static ixrarix.mte.Key import_gbxml(ixrarix.mte.project.DataStore store, string filename, ixrarix.mte.ImportSettings settings) {
    long ret = mte_csharpPINVOKE.import_gbxml__SWIG_0(ixrarix.mte.project.DataStore.getCPtr(store), filename, ixrarix.mte.ImportSettings.getCPtr(settings));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.Key)ret;
  }

  public static ixrarix.mte.Key import_gbxml(ixrarix.mte.project.DataStore store, string filename) {
    long ret = mte_csharpPINVOKE.import_gbxml__SWIG_1(ixrarix.mte.project.DataStore.getCPtr(store), filename);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.Key)ret;
  }

  /// <summary>
  /// Like the matching import_vexml overload, this returns the cast native value immediately and
  /// performs no pending-exception check.
  /// </summary>
  public static ixrarix.mte.Key import_gbxml(ixrarix.mte.project.DataStore store, string gbxml, uint string_length) {
    return (ixrarix.mte.Key)mte_csharpPINVOKE.import_gbxml__SWIG_2(ixrarix.mte.project.DataStore.getCPtr(store), gbxml, string_length);
  }

  /// <summary>
  /// A zero native pointer becomes null, so callers must test the result for null. A non-zero
  /// pointer is wrapped with the ownership flag false, so the IBatchRunner wrapper does not own the
  /// native runner.
  /// </summary>
  public static ixrarix.mte.IBatchRunner create_batch_runner(uint num_cores, string apache_path, ixrarix.mte.SemanticVersion apache_version, string mte_path, ixrarix.mte.IBatchProgress progress_reporter, uint max_buildings_per_sim) {
    IntPtr cPtr = mte_csharpPINVOKE.create_batch_runner__SWIG_0(num_cores, apache_path, ixrarix.mte.SemanticVersion.getCPtr(apache_version), mte_path, ixrarix.mte.IBatchProgress.getCPtr(progress_reporter), max_buildings_per_sim);
    ixrarix.mte.IBatchRunner ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.mte.IBatchRunner(cPtr, false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same null and ownership handling as the fuller overload, but without max_buildings_per_sim,
  /// and through native entry point 1.
  /// </summary>
  public static ixrarix.mte.IBatchRunner create_batch_runner(uint num_cores, string apache_path, ixrarix.mte.SemanticVersion apache_version, string mte_path, ixrarix.mte.IBatchProgress progress_reporter) {
    IntPtr cPtr = mte_csharpPINVOKE.create_batch_runner__SWIG_1(num_cores, apache_path, ixrarix.mte.SemanticVersion.getCPtr(apache_version), mte_path, ixrarix.mte.IBatchProgress.getCPtr(progress_reporter));
    ixrarix.mte.IBatchRunner ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.mte.IBatchRunner(cPtr, false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes neither the progress reporter nor the building limit, and calls native entry point 2.
  /// </summary>
  public static ixrarix.mte.IBatchRunner create_batch_runner(uint num_cores, string apache_path, ixrarix.mte.SemanticVersion apache_version, string mte_path) {
    IntPtr cPtr = mte_csharpPINVOKE.create_batch_runner__SWIG_2(num_cores, apache_path, ixrarix.mte.SemanticVersion.getCPtr(apache_version), mte_path);
    ixrarix.mte.IBatchRunner ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.mte.IBatchRunner(cPtr, false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The runner is passed by its native handle, and the bool result is returned with no
  /// pending-exception check.
  /// </summary>
  public static bool shutdown_batch_runner(ixrarix.mte.IBatchRunner batch_runner) {
    return mte_csharpPINVOKE.shutdown_batch_runner(ixrarix.mte.IBatchRunner.getCPtr(batch_runner));
  }

  /// <summary>
  /// Both option objects are passed as native handles together with the runner. Of the calls that
  /// take a runner, this is the only one that rethrows a pending native exception.
  /// </summary>
  public static bool add_apsim_task(ixrarix.mte.IBatchRunner batch, ixrarix.mte.ApacheSimulationOptions apache_sim_options, ixrarix.mte.BatchImportOptions import_options) {
    bool ret = mte_csharpPINVOKE.add_apsim_task(ixrarix.mte.IBatchRunner.getCPtr(batch), ixrarix.mte.ApacheSimulationOptions.getCPtr(apache_sim_options), ixrarix.mte.BatchImportOptions.getCPtr(import_options));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native status comes back as an int and is cast to StatusCode. No pending-exception check
  /// follows the call.
  /// </summary>
  public static ixrarix.mte.StatusCode run_tasks(ixrarix.mte.IBatchRunner batch) {
    return (ixrarix.mte.StatusCode)mte_csharpPINVOKE.run_tasks(ixrarix.mte.IBatchRunner.getCPtr(batch));
  }

  public static void cancel_tasks(ixrarix.mte.IBatchRunner batch) {
    mte_csharpPINVOKE.cancel_tasks(ixrarix.mte.IBatchRunner.getCPtr(batch));
  }

  public static uint num_tasks(ixrarix.mte.IBatchRunner batch) {
    return mte_csharpPINVOKE.num_tasks(ixrarix.mte.IBatchRunner.getCPtr(batch));
  }

  /// <summary>
  /// has_error and get_error let the caller query the runner's error state directly, since the
  /// run_tasks path does not throw managed exceptions.
  /// </summary>
  public static bool has_error(ixrarix.mte.IBatchRunner batch) {
    return mte_csharpPINVOKE.has_error(ixrarix.mte.IBatchRunner.getCPtr(batch));
  }

  public static string get_error(ixrarix.mte.IBatchRunner batch) {
    return mte_csharpPINVOKE.get_error(ixrarix.mte.IBatchRunner.getCPtr(batch));
  }

  /// <summary>
  /// Like the shd properties, this getter calls into native code on every access.
  /// </summary>
  public static uint latest_performance_year { get {
      return mte_csharpPINVOKE.latest_performance_year_get();
    } 
  }

  /// <summary>
  /// Unlike the properties above, these static readonly fields are filled once, when the class's
  /// static fields initialize. The native getters therefore run on the first use of the type, and
  /// later reads reuse the stored values.
  /// </summary>
  public static readonly string MTE_PROJECT_INFO = mte_csharpPINVOKE.MTE_PROJECT_INFO_get();
  public static readonly string MTE_PROJECT_LINK = mte_csharpPINVOKE.MTE_PROJECT_LINK_get();
  public static readonly string MTE_VERSION_TEXT = mte_csharpPINVOKE.MTE_VERSION_TEXT_get();
  /// <summary>
  /// Each version is given both as text and as separate int major, minor and patch parts, each read
  /// by its own native getter.
  /// </summary>
  public static readonly int MTE_VERSION_MAJOR = mte_csharpPINVOKE.MTE_VERSION_MAJOR_get();
  public static readonly int MTE_VERSION_MINOR = mte_csharpPINVOKE.MTE_VERSION_MINOR_get();
  public static readonly int MTE_VERSION_PATCH = mte_csharpPINVOKE.MTE_VERSION_PATCH_get();
  public static readonly string MTE_APACHE_VERSION_TEXT = mte_csharpPINVOKE.MTE_APACHE_VERSION_TEXT_get();
  public static readonly int MTE_APACHE_VERSION_MAJOR = mte_csharpPINVOKE.MTE_APACHE_VERSION_MAJOR_get();
  public static readonly int MTE_APACHE_VERSION_MINOR = mte_csharpPINVOKE.MTE_APACHE_VERSION_MINOR_get();
  public static readonly int MTE_APACHE_VERSION_PATCH = mte_csharpPINVOKE.MTE_APACHE_VERSION_PATCH_get();
  public static readonly string MTE_RADIANCE_VERSION_TEXT = mte_csharpPINVOKE.MTE_RADIANCE_VERSION_TEXT_get();
  public static readonly int MTE_RADIANCE_VERSION_MAJOR = mte_csharpPINVOKE.MTE_RADIANCE_VERSION_MAJOR_get();
  public static readonly int MTE_RADIANCE_VERSION_MINOR = mte_csharpPINVOKE.MTE_RADIANCE_VERSION_MINOR_get();
  public static readonly int MTE_RADIANCE_VERSION_PATCH = mte_csharpPINVOKE.MTE_RADIANCE_VERSION_PATCH_get();
  public static readonly string MTE_SUNCAST_VERSION_TEXT = mte_csharpPINVOKE.MTE_SUNCAST_VERSION_TEXT_get();
  public static readonly int MTE_SUNCAST_VERSION_MAJOR = mte_csharpPINVOKE.MTE_SUNCAST_VERSION_MAJOR_get();
  public static readonly int MTE_SUNCAST_VERSION_MINOR = mte_csharpPINVOKE.MTE_SUNCAST_VERSION_MINOR_get();
  public static readonly int MTE_SUNCAST_VERSION_PATCH = mte_csharpPINVOKE.MTE_SUNCAST_VERSION_PATCH_get();
}

}
