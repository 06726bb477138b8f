/*
 * Declares the native entry points of the mte_csharp library that the wrapper classes call, and
 * holds the per-thread error channel between them. Wrappers pass their HandleRef and get raw
 * IntPtr results back to wrap. After a call they read SWIGPendingException, which is filled when
 * native code invokes the delegate that SWIGExceptionHelper registers as this class initialises.
 * The entries fall into families by prefix: new_ and delete_ bracket an owning wrapper, _get and
 * _set reach fields, and the std_ entries read native containers.
 */
namespace ixrarix {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The P/Invoke declarations of the binding. Every entry is exported by the engine library
/// "mte_csharp" under its own name; NativeBootstrapper's resolver says where that library is.
/// </summary>
class mte_csharpPINVOKE {

  /// <summary>
  /// Lets the engine turn a native error into a pending ApplicationException on the calling
  /// thread; every wrapper that checks Pending rethrows it after the call.
  /// </summary>
  protected class SWIGExceptionHelper {
    /// <summary>
    /// Native code calls this delegate with the C calling convention. The char pointer it passes is
    /// copied into a managed string before SetPendingApplicationException runs.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void ExceptionDelegate(string message);

    /// <summary>
    /// Held in a static field so the delegate stays reachable for the life of the process. Native
    /// code keeps only a function pointer, and if the delegate were collected that pointer would no
    /// longer lead to live code.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);

    /// <summary>
    /// Hands the delegate to the library; the function pointer the marshaller creates for it is
    /// what the native side later calls.
    /// </summary>
    [DllImport("mte_csharp", EntryPoint="SWIGRegisterExceptionCallbacks_mte_csharp")]
    public static extern void SWIGRegisterExceptionCallbacks_mte_csharp(ExceptionDelegate applicationDelegate);

    /// <summary>
    /// The argument is built before Set runs, and Retrieve empties the slot, so an exception
    /// already pending becomes the inner exception instead of tripping the FATAL check in Set.
    /// Example: two native errors before any wrapper checks give one ApplicationException for the
    /// second error, whose InnerException is the first.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      SWIGPendingException.Set(new ApplicationException(message, SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// Runs once per process, when swigExceptionHelper below is initialised, so registration is
    /// done before the first entry point is called through this class.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_mte_csharp(applicationDelegate);
    }
  }

  /// <summary>
  /// Creating an instance is what triggers the helper's static constructor, and with it the
  /// callback registration.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// One pending exception per thread, since the engine is called from thread-pool threads too.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an error raised on one thread is visible
    /// only to checks on that same thread. The null initialiser runs for one thread only, but every
    /// other thread starts from the default, which is also null.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;

    /// <summary>
    /// True while an exception waits to be thrown. Wrappers test this right after a native call and
    /// then call Retrieve.
    /// </summary>
    public static bool Pending {
      get {
        return pendingException != null;
      }
    }

    /// <summary>
    /// Refuses to overwrite. If the slot is occupied it throws an ApplicationException naming the
    /// earlier exception, with the new one as inner, and the earlier one stays in the slot.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
    }

    /// <summary>
    /// Returns the pending exception, or null when there is none, and empties the slot, so a second
    /// Retrieve without a new Set returns null.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = pendingException;
      pendingException = null;
      return e;
    }
  }

  /// <summary>
  /// An explicit static constructor, even an empty one, stops the class being marked
  /// beforefieldinit. The static fields, swigExceptionHelper included, are then initialised right
  /// before the first access to this class rather than at a time the runtime chooses.
  /// </summary>
  static mte_csharpPINVOKE() {
  }

  /// <summary>
  /// Each declaration names its export in EntryPoint, so the managed method name could change
  /// without breaking the binding. The runtime adds the platform's prefix and extension when
  /// probing for mte_csharp, and resolves an export lazily. A library that cannot be loaded throws
  /// DllNotFoundException, and an export it lacks throws EntryPointNotFoundException, only when
  /// that entry is first called. SetLastError is left at false, so Marshal.GetLastWin32Error says
  /// nothing about these calls.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="MTE_APACHE_VERSION_MAJOR_get")]
  public static extern int MTE_APACHE_VERSION_MAJOR_get();

  [DllImport("mte_csharp", EntryPoint="MTE_APACHE_VERSION_MINOR_get")]
  public static extern int MTE_APACHE_VERSION_MINOR_get();

  [DllImport("mte_csharp", EntryPoint="MTE_APACHE_VERSION_PATCH_get")]
  public static extern int MTE_APACHE_VERSION_PATCH_get();

  /// <summary>
  /// For a string return type the marshaller copies the native text, then frees the native buffer
  /// with the COM task allocator (CoTaskMemFree). The export must therefore return memory from that
  /// allocator, not a pointer to static storage; the same holds for every string-returning entry
  /// below.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="MTE_APACHE_VERSION_TEXT_get")]
  public static extern string MTE_APACHE_VERSION_TEXT_get();

  [DllImport("mte_csharp", EntryPoint="MTE_PROJECT_INFO_get")]
  public static extern string MTE_PROJECT_INFO_get();

  [DllImport("mte_csharp", EntryPoint="MTE_PROJECT_LINK_get")]
  public static extern string MTE_PROJECT_LINK_get();

  /// <summary>
  /// The same int triple plus text getter repeats under each prefix. The parts are 32-bit on every
  /// platform because C# int has a fixed size.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="MTE_RADIANCE_VERSION_MAJOR_get")]
  public static extern int MTE_RADIANCE_VERSION_MAJOR_get();

  [DllImport("mte_csharp", EntryPoint="MTE_RADIANCE_VERSION_MINOR_get")]
  public static extern int MTE_RADIANCE_VERSION_MINOR_get();

  [DllImport("mte_csharp", EntryPoint="MTE_RADIANCE_VERSION_PATCH_get")]
  public static extern int MTE_RADIANCE_VERSION_PATCH_get();

  [DllImport("mte_csharp", EntryPoint="MTE_RADIANCE_VERSION_TEXT_get")]
  public static extern string MTE_RADIANCE_VERSION_TEXT_get();

  [DllImport("mte_csharp", EntryPoint="MTE_SUNCAST_VERSION_MAJOR_get")]
  public static extern int MTE_SUNCAST_VERSION_MAJOR_get();

  [DllImport("mte_csharp", EntryPoint="MTE_SUNCAST_VERSION_MINOR_get")]
  public static extern int MTE_SUNCAST_VERSION_MINOR_get();

  [DllImport("mte_csharp", EntryPoint="MTE_SUNCAST_VERSION_PATCH_get")]
  public static extern int MTE_SUNCAST_VERSION_PATCH_get();

  [DllImport("mte_csharp", EntryPoint="MTE_SUNCAST_VERSION_TEXT_get")]
  public static extern string MTE_SUNCAST_VERSION_TEXT_get();

  [DllImport("mte_csharp", EntryPoint="MTE_VERSION_MAJOR_get")]
  public static extern int MTE_VERSION_MAJOR_get();

  [DllImport("mte_csharp", EntryPoint="MTE_VERSION_MINOR_get")]
  public static extern int MTE_VERSION_MINOR_get();

  [DllImport("mte_csharp", EntryPoint="MTE_VERSION_PATCH_get")]
  public static extern int MTE_VERSION_PATCH_get();

  [DllImport("mte_csharp", EntryPoint="MTE_VERSION_TEXT_get")]
  public static extern string MTE_VERSION_TEXT_get();

  /// <summary>
  /// Three native handles in, a bool out. bool is marshalled by default as a 4-byte Win32 BOOL, so
  /// any nonzero 32-bit result reads as true.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="add_apsim_task")]
  public static extern bool add_apsim_task(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// Void entries return no status, so nothing in this declaration reports a failure to the caller.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="cancel_tasks")]
  public static extern void cancel_tasks(HandleRef jarg1);

  /// <summary>
  /// close_project takes only the project handle. The HandleRef keeps the owning wrapper reachable
  /// until the call returns, and no longer.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="close_project")]
  public static extern void close_project(HandleRef jarg1);

  /// <summary>
  /// String arguments become null-terminated copies in the platform's default ANSI encoding, valid
  /// only for the duration of the call, so native code must not keep the pointer after returning.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="compile_ve_json")]
  public static extern bool compile_ve_json(string jarg1, HandleRef jarg2);

  /// <summary>
  /// The three create_batch_runner entries drop trailing parameters one at a time: _0 takes all
  /// six, _1 the first five, _2 the first four. The numbered suffix picks the native overload,
  /// because the export name is the only thing the runtime binds.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="create_batch_runner__SWIG_0")]
  public static extern IntPtr create_batch_runner__SWIG_0(uint jarg1, string jarg2, HandleRef jarg3, string jarg4, HandleRef jarg5, uint jarg6);

  [DllImport("mte_csharp", EntryPoint="create_batch_runner__SWIG_1")]
  public static extern IntPtr create_batch_runner__SWIG_1(uint jarg1, string jarg2, HandleRef jarg3, string jarg4, HandleRef jarg5);

  [DllImport("mte_csharp", EntryPoint="create_batch_runner__SWIG_2")]
  public static extern IntPtr create_batch_runner__SWIG_2(uint jarg1, string jarg2, HandleRef jarg3, string jarg4);

  /// <summary>
  /// Returns a raw pointer. Whoever wraps it decides ownership through the cMemoryOwn argument of
  /// the wrapper's constructor.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="create_project")]
  public static extern IntPtr create_project();

  /// <summary>
  /// String out, with a handle, two strings and an int in; the returned text follows the
  /// copy-and-free contract above.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="create_user_profile")]
  public static extern string create_user_profile(HandleRef jarg1, string jarg2, int jarg3, string jarg4);

  /// <summary>
  /// Returns a pointer, unlike the MTE_VERSION getters, which return separate ints and a string.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="current_mte_version_get")]
  public static extern IntPtr current_mte_version_get();

  /// <summary>
  /// In the wrappers shown, ModelBuilder and the eight proxies call their delete_ entry only from
  /// Dispose(bool), only while their ownership flag is set, and clear the flag first. A pointer is
  /// therefore passed to delete_ at most once per wrapper.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="delete_mte_FacetInfo")]
  public static extern void delete_mte_FacetInfo(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_geometry_GlazingPercent")]
  public static extern void delete_mte_geometry_GlazingPercent(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_geometry_OrientedRectangle")]
  public static extern void delete_mte_geometry_OrientedRectangle(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_Component")]
  public static extern void delete_mte_hvac_Component(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_ComponentConnections")]
  public static extern void delete_mte_hvac_ComponentConnections(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_ComponentConnectionsEx")]
  public static extern void delete_mte_hvac_ComponentConnectionsEx(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_ComponentEx")]
  public static extern void delete_mte_hvac_ComponentEx(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_ComponentLocation")]
  public static extern void delete_mte_hvac_ComponentLocation(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_ComponentXY")]
  public static extern void delete_mte_hvac_ComponentXY(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_CondenserConditionData")]
  public static extern void delete_mte_hvac_CondenserConditionData(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_CondenserWaterLoop")]
  public static extern void delete_mte_hvac_CondenserWaterLoop(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_ConditionData")]
  public static extern void delete_mte_hvac_ConditionData(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_Connection")]
  public static extern void delete_mte_hvac_Connection(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_Room")]
  public static extern void delete_mte_hvac_Room(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_RoomAirflows")]
  public static extern void delete_mte_hvac_RoomAirflows(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_RoomEx")]
  public static extern void delete_mte_hvac_RoomEx(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_RoomUnit")]
  public static extern void delete_mte_hvac_RoomUnit(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_RoomUnitRadiator")]
  public static extern void delete_mte_hvac_RoomUnitRadiator(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_UnitaryCoolingSystem")]
  public static extern void delete_mte_hvac_UnitaryCoolingSystem(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_WaterLoop")]
  public static extern void delete_mte_hvac_WaterLoop(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_WaterTemperatures")]
  public static extern void delete_mte_hvac_WaterTemperatures(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_Zone")]
  public static extern void delete_mte_hvac_Zone(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_ZoneAirflows")]
  public static extern void delete_mte_hvac_ZoneAirflows(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_ZoneRoom")]
  public static extern void delete_mte_hvac_ZoneRoom(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_hvac_ZoneRoomInfo")]
  public static extern void delete_mte_hvac_ZoneRoomInfo(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_logging_ILogAppender")]
  public static extern void delete_mte_logging_ILogAppender(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_math_Vec3")]
  public static extern void delete_mte_math_Vec3(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_project_DataStore")]
  public static extern void delete_mte_project_DataStore(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_project_SimOptions")]
  public static extern void delete_mte_project_SimOptions(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_spatial_ConfigBuilder")]
  public static extern void delete_mte_spatial_ConfigBuilder(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_spatial_GroupingScheme")]
  public static extern void delete_mte_spatial_GroupingScheme(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_spatial_Landscape")]
  public static extern void delete_mte_spatial_Landscape(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_spatial_Model")]
  public static extern void delete_mte_spatial_Model(HandleRef jarg1);

  /// <summary>
  /// Called by ModelBuilder.Dispose(bool) with the builder's own handle.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="delete_mte_spatial_ModelBuilder")]
  public static extern void delete_mte_spatial_ModelBuilder(HandleRef jarg1);

  /// <summary>
  /// Each of the eight proxies deletes below is called from the Dispose(bool) of the proxy with the
  /// matching name: Building, Location, Model, Opening, Settings, Shade, Space and Surface.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="delete_mte_spatial_proxies_Building")]
  public static extern void delete_mte_spatial_proxies_Building(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_spatial_proxies_Location")]
  public static extern void delete_mte_spatial_proxies_Location(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_spatial_proxies_Model")]
  public static extern void delete_mte_spatial_proxies_Model(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_spatial_proxies_Opening")]
  public static extern void delete_mte_spatial_proxies_Opening(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_spatial_proxies_Settings")]
  public static extern void delete_mte_spatial_proxies_Settings(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_spatial_proxies_Shade")]
  public static extern void delete_mte_spatial_proxies_Shade(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_spatial_proxies_Space")]
  public static extern void delete_mte_spatial_proxies_Space(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_mte_spatial_proxies_Surface")]
  public static extern void delete_mte_spatial_proxies_Surface(HandleRef jarg1);

  /// <summary>
  /// Points, ModelVector and SpaceSummaryVector have delete_ entries here, while KeySpaceMap,
  /// KeySurfaceMap and KeyVector do not. Building and Space wrap those three map types with
  /// cMemoryOwn false.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="delete_std_ModelVector")]
  public static extern void delete_std_ModelVector(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_std_Points")]
  public static extern void delete_std_Points(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="delete_std_SpaceSummaryVector")]
  public static extern void delete_std_SpaceSummaryVector(HandleRef jarg1);

  /// <summary>
  /// Mixed arguments: a handle, an int, a string copy, and a bool that crosses as a 4-byte value.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="export_cdm")]
  public static extern bool export_cdm(HandleRef jarg1, int jarg2, string jarg3, bool jarg4);

  [DllImport("mte_csharp", EntryPoint="extract_ve_json")]
  public static extern bool extract_ve_json(string jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="finish_geometry_engine")]
  public static extern void finish_geometry_engine(int jarg1);

  /// <summary>
  /// get_error and has_error read an error state through a handle, apart from SWIGPendingException;
  /// nothing in these declarations moves one into the other.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="get_error")]
  public static extern string get_error(HandleRef jarg1);

  /// <summary>
  /// Three ints and a handle in, bool out. The ints pass by value, so the handle's object is the
  /// only argument through which data can come back.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="get_facet_info")]
  public static extern bool get_facet_info(int jarg1, int jarg2, int jarg3, HandleRef jarg4);

  [DllImport("mte_csharp", EntryPoint="get_model_summary")]
  public static extern IntPtr get_model_summary(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="has_error")]
  public static extern bool has_error(HandleRef jarg1);

  /// <summary>
  /// The import_ entries return a 64-bit long, except the _2 overloads of import_gbxml and
  /// import_vexml, which end with a uint instead of a handle and return an int.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="import_common_data_model__SWIG_1")]
  public static extern long import_common_data_model__SWIG_1(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="import_gbxml__SWIG_0")]
  public static extern long import_gbxml__SWIG_0(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="import_gbxml__SWIG_1")]
  public static extern long import_gbxml__SWIG_1(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="import_gbxml__SWIG_2")]
  public static extern int import_gbxml__SWIG_2(HandleRef jarg1, string jarg2, uint jarg3);

  /// <summary>
  /// The widest import: a handle, a path string, two doubles, a uint, a second string, an int and a
  /// final handle. _1 keeps only the first two arguments and the last one, and _2 only the first
  /// two.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="import_gem_gsk__SWIG_0")]
  public static extern long import_gem_gsk__SWIG_0(HandleRef jarg1, string jarg2, double jarg3, double jarg4, uint jarg5, string jarg6, int jarg7, HandleRef jarg8);

  [DllImport("mte_csharp", EntryPoint="import_gem_gsk__SWIG_1")]
  public static extern long import_gem_gsk__SWIG_1(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="import_gem_gsk__SWIG_2")]
  public static extern long import_gem_gsk__SWIG_2(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="import_icljson__SWIG_0")]
  public static extern long import_icljson__SWIG_0(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="import_icljson__SWIG_1")]
  public static extern long import_icljson__SWIG_1(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Unlike the other import_ entries, this one returns a bool.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="import_ve_json")]
  public static extern bool import_ve_json(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="import_vexml__SWIG_0")]
  public static extern long import_vexml__SWIG_0(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="import_vexml__SWIG_1")]
  public static extern long import_vexml__SWIG_1(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="import_vexml__SWIG_2")]
  public static extern int import_vexml__SWIG_2(HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("mte_csharp", EntryPoint="init_logging_ex")]
  public static extern void init_logging_ex(HandleRef jarg1, int jarg2, int jarg3, string jarg4);

  [DllImport("mte_csharp", EntryPoint="initialise_geometry_engine")]
  public static extern int initialise_geometry_engine(HandleRef jarg1, int jarg2);

  /// <summary>
  /// uint return. A value above int.MaxValue stays positive here but becomes negative if cast to
  /// int unchecked: 3000000000u gives -1294967296.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="latest_performance_year_get")]
  public static extern uint latest_performance_year_get();

  [DllImport("mte_csharp", EntryPoint="load_daily_profiles")]
  public static extern bool load_daily_profiles(string jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="locate_ve_json")]
  public static extern string locate_ve_json(string jarg1);

  /// <summary>
  /// FacetInfo exposes area only through a getter and flags only through a setter, so flags cannot
  /// be read back through these entries.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_FacetInfo_area_get")]
  public static extern double mte_FacetInfo_area_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_FacetInfo_flags_set")]
  public static extern void mte_FacetInfo_flags_set(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Three opening areas, readable only, with no matching setters in this list.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_OpeningsSummary_area_doors_get")]
  public static extern double mte_OpeningsSummary_area_doors_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_OpeningsSummary_area_holes_get")]
  public static extern double mte_OpeningsSummary_area_holes_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_OpeningsSummary_area_windows_get")]
  public static extern double mte_OpeningsSummary_area_windows_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_SemanticVersion_major_get")]
  public static extern int mte_SemanticVersion_major_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_SemanticVersion_minor_get")]
  public static extern int mte_SemanticVersion_minor_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_SemanticVersion_patch_get")]
  public static extern int mte_SemanticVersion_patch_get(HandleRef jarg1);

  /// <summary>
  /// SpaceSummary fields are readable only: doubles for areas and volume, a string name, and two
  /// openings getters that return pointers rather than values.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_SpaceSummary_ext_floor_area_get")]
  public static extern double mte_SpaceSummary_ext_floor_area_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_SpaceSummary_ext_openings_get")]
  public static extern IntPtr mte_SpaceSummary_ext_openings_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_SpaceSummary_ext_roof_area_get")]
  public static extern double mte_SpaceSummary_ext_roof_area_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_SpaceSummary_ext_wall_area_get")]
  public static extern double mte_SpaceSummary_ext_wall_area_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_SpaceSummary_floor_area_get")]
  public static extern double mte_SpaceSummary_floor_area_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_SpaceSummary_int_ceiling_area_get")]
  public static extern double mte_SpaceSummary_int_ceiling_area_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_SpaceSummary_int_floor_area_get")]
  public static extern double mte_SpaceSummary_int_floor_area_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_SpaceSummary_int_openings_get")]
  public static extern IntPtr mte_SpaceSummary_int_openings_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_SpaceSummary_int_wall_area_get")]
  public static extern double mte_SpaceSummary_int_wall_area_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_SpaceSummary_name_get")]
  public static extern string mte_SpaceSummary_name_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_SpaceSummary_volume_get")]
  public static extern double mte_SpaceSummary_volume_get(HandleRef jarg1);

  /// <summary>
  /// GlazingPercent keeps amount as an unsigned 32-bit value, while method crosses as an int, the
  /// form the proxies use for enum values.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_geometry_GlazingPercent_amount_get")]
  public static extern uint mte_geometry_GlazingPercent_amount_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_geometry_GlazingPercent_amount_set")]
  public static extern void mte_geometry_GlazingPercent_amount_set(HandleRef jarg1, uint jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_geometry_GlazingPercent_method_get")]
  public static extern int mte_geometry_GlazingPercent_method_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_geometry_GlazingPercent_method_set")]
  public static extern void mte_geometry_GlazingPercent_method_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// OrientedRectangle has doubles for size and angles. position is read as a pointer and written
  /// from a handle, so setting it passes another native object, not coordinates.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_geometry_OrientedRectangle_height_get")]
  public static extern double mte_geometry_OrientedRectangle_height_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_geometry_OrientedRectangle_height_set")]
  public static extern void mte_geometry_OrientedRectangle_height_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_geometry_OrientedRectangle_inclination_get")]
  public static extern double mte_geometry_OrientedRectangle_inclination_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_geometry_OrientedRectangle_inclination_set")]
  public static extern void mte_geometry_OrientedRectangle_inclination_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_geometry_OrientedRectangle_position_get")]
  public static extern IntPtr mte_geometry_OrientedRectangle_position_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_geometry_OrientedRectangle_position_set")]
  public static extern void mte_geometry_OrientedRectangle_position_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_geometry_OrientedRectangle_rotation_get")]
  public static extern double mte_geometry_OrientedRectangle_rotation_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_geometry_OrientedRectangle_rotation_set")]
  public static extern void mte_geometry_OrientedRectangle_rotation_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_geometry_OrientedRectangle_width_get")]
  public static extern double mte_geometry_OrientedRectangle_width_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_geometry_OrientedRectangle_width_set")]
  public static extern void mte_geometry_OrientedRectangle_width_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// The _SWIGUpcast entries take and return a bare IntPtr, not a HandleRef, so no managed wrapper
  /// is kept alive during the call; the caller must keep the object reachable itself.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentConnectionsEx_SWIGUpcast")]
  public static extern IntPtr mte_hvac_ComponentConnectionsEx_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Container-valued fields: the getter returns a pointer, and the setter takes a handle to the
  /// native container whose contents are assigned.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentConnectionsEx_inlet_indexes_get")]
  public static extern IntPtr mte_hvac_ComponentConnectionsEx_inlet_indexes_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentConnectionsEx_inlet_indexes_set")]
  public static extern void mte_hvac_ComponentConnectionsEx_inlet_indexes_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentConnectionsEx_outlet_indexes_get")]
  public static extern IntPtr mte_hvac_ComponentConnectionsEx_outlet_indexes_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentConnectionsEx_outlet_indexes_set")]
  public static extern void mte_hvac_ComponentConnectionsEx_outlet_indexes_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentConnections_inlet_connections_get")]
  public static extern IntPtr mte_hvac_ComponentConnections_inlet_connections_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentConnections_inlet_connections_set")]
  public static extern void mte_hvac_ComponentConnections_inlet_connections_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentConnections_outlet_connections_get")]
  public static extern IntPtr mte_hvac_ComponentConnections_outlet_connections_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentConnections_outlet_connections_set")]
  public static extern void mte_hvac_ComponentConnections_outlet_connections_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentEx_SWIGUpcast")]
  public static extern IntPtr mte_hvac_ComponentEx_SWIGUpcast(IntPtr jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentEx_category_get")]
  public static extern int mte_hvac_ComponentEx_category_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentEx_category_set")]
  public static extern void mte_hvac_ComponentEx_category_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Component positions are 32-bit ints, so fractional coordinates cannot cross these entries.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentEx_xpos_get")]
  public static extern int mte_hvac_ComponentEx_xpos_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentEx_xpos_set")]
  public static extern void mte_hvac_ComponentEx_xpos_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentEx_ypos_get")]
  public static extern int mte_hvac_ComponentEx_ypos_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentEx_ypos_set")]
  public static extern void mte_hvac_ComponentEx_ypos_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// location is a nested object, read as a pointer and written from a handle. multiplex_layer is a
  /// 64-bit long here, whereas ZoneRoomInfo's multiplex_layer further down is an int, so moving a
  /// value from here to there needs a narrowing cast.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentLocation_location_get")]
  public static extern IntPtr mte_hvac_ComponentLocation_location_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentLocation_location_set")]
  public static extern void mte_hvac_ComponentLocation_location_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentLocation_multiplex_id_get")]
  public static extern int mte_hvac_ComponentLocation_multiplex_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentLocation_multiplex_id_set")]
  public static extern void mte_hvac_ComponentLocation_multiplex_id_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentLocation_multiplex_layer_get")]
  public static extern long mte_hvac_ComponentLocation_multiplex_layer_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentLocation_multiplex_layer_set")]
  public static extern void mte_hvac_ComponentLocation_multiplex_layer_set(HandleRef jarg1, long jarg2);

  /// <summary>
  /// Compares two ComponentXY handles and returns a bool; x and y below are plain ints.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentXY_LessThan")]
  public static extern bool mte_hvac_ComponentXY_LessThan(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentXY_x_get")]
  public static extern int mte_hvac_ComponentXY_x_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentXY_x_set")]
  public static extern void mte_hvac_ComponentXY_x_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentXY_y_get")]
  public static extern int mte_hvac_ComponentXY_y_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ComponentXY_y_set")]
  public static extern void mte_hvac_ComponentXY_y_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserConditionData_delta_tc_get")]
  public static extern double mte_hvac_CondenserConditionData_delta_tc_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserConditionData_delta_tc_set")]
  public static extern void mte_hvac_CondenserConditionData_delta_tc_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserConditionData_tect_get")]
  public static extern double mte_hvac_CondenserConditionData_tect_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserConditionData_tect_set")]
  public static extern void mte_hvac_CondenserConditionData_tect_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserConditionData_vc_get")]
  public static extern double mte_hvac_CondenserConditionData_vc_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserConditionData_vc_set")]
  public static extern void mte_hvac_CondenserConditionData_vc_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// CondenserWaterLoop has its own upcast entry plus a mix of field kinds: nested objects
  /// exchanged by pointer and handle (cooling_tower, dry_fluid_cooler, dedicated_ewc_pumps), bool
  /// flags, int-coded choices and doubles.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_SWIGUpcast")]
  public static extern IntPtr mte_hvac_CondenserWaterLoop_SWIGUpcast(IntPtr jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_cooling_tower_get")]
  public static extern IntPtr mte_hvac_CondenserWaterLoop_cooling_tower_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_cooling_tower_set")]
  public static extern void mte_hvac_CondenserWaterLoop_cooling_tower_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_dedicated_ewc_chillers_used_get")]
  public static extern bool mte_hvac_CondenserWaterLoop_dedicated_ewc_chillers_used_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_dedicated_ewc_chillers_used_set")]
  public static extern void mte_hvac_CondenserWaterLoop_dedicated_ewc_chillers_used_set(HandleRef jarg1, bool jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_dedicated_ewc_pumps_get")]
  public static extern IntPtr mte_hvac_CondenserWaterLoop_dedicated_ewc_pumps_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_dedicated_ewc_pumps_set")]
  public static extern void mte_hvac_CondenserWaterLoop_dedicated_ewc_pumps_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_design_flow_rate_used_get")]
  public static extern bool mte_hvac_CondenserWaterLoop_design_flow_rate_used_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_design_flow_rate_used_set")]
  public static extern void mte_hvac_CondenserWaterLoop_design_flow_rate_used_set(HandleRef jarg1, bool jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_design_temperature_diff_get")]
  public static extern double mte_hvac_CondenserWaterLoop_design_temperature_diff_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_design_temperature_diff_set")]
  public static extern void mte_hvac_CondenserWaterLoop_design_temperature_diff_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_dry_fluid_cooler_get")]
  public static extern IntPtr mte_hvac_CondenserWaterLoop_dry_fluid_cooler_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_dry_fluid_cooler_set")]
  public static extern void mte_hvac_CondenserWaterLoop_dry_fluid_cooler_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// entering_water_setpoint is an int, unlike the double thresholds and temperatures around it.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_entering_water_setpoint_get")]
  public static extern int mte_hvac_CondenserWaterLoop_entering_water_setpoint_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_entering_water_setpoint_set")]
  public static extern void mte_hvac_CondenserWaterLoop_entering_water_setpoint_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_fixed_approach_between_high_and_low_threshold_get")]
  public static extern double mte_hvac_CondenserWaterLoop_fixed_approach_between_high_and_low_threshold_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_fixed_approach_between_high_and_low_threshold_set")]
  public static extern void mte_hvac_CondenserWaterLoop_fixed_approach_between_high_and_low_threshold_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_heat_rejection_device_type_get")]
  public static extern int mte_hvac_CondenserWaterLoop_heat_rejection_device_type_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_heat_rejection_device_type_set")]
  public static extern void mte_hvac_CondenserWaterLoop_heat_rejection_device_type_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_loop_flow_control_get")]
  public static extern int mte_hvac_CondenserWaterLoop_loop_flow_control_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_loop_flow_control_set")]
  public static extern void mte_hvac_CondenserWaterLoop_loop_flow_control_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_loop_flow_rate_get")]
  public static extern double mte_hvac_CondenserWaterLoop_loop_flow_rate_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_loop_flow_rate_set")]
  public static extern void mte_hvac_CondenserWaterLoop_loop_flow_rate_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// The wet-bulb thresholds and the supply temperatures tied to them are four separate doubles
  /// with their own setters. Nothing here keeps the low threshold below the high one.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_outdoor_wetbulb_temperature_high_threshold_get")]
  public static extern double mte_hvac_CondenserWaterLoop_outdoor_wetbulb_temperature_high_threshold_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_outdoor_wetbulb_temperature_high_threshold_set")]
  public static extern void mte_hvac_CondenserWaterLoop_outdoor_wetbulb_temperature_high_threshold_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_outdoor_wetbulb_temperature_low_threshold_get")]
  public static extern double mte_hvac_CondenserWaterLoop_outdoor_wetbulb_temperature_low_threshold_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_outdoor_wetbulb_temperature_low_threshold_set")]
  public static extern void mte_hvac_CondenserWaterLoop_outdoor_wetbulb_temperature_low_threshold_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_supply_temperature_at_above_high_threshold_get")]
  public static extern double mte_hvac_CondenserWaterLoop_supply_temperature_at_above_high_threshold_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_supply_temperature_at_above_high_threshold_set")]
  public static extern void mte_hvac_CondenserWaterLoop_supply_temperature_at_above_high_threshold_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_supply_temperature_at_below_low_threshold_get")]
  public static extern double mte_hvac_CondenserWaterLoop_supply_temperature_at_below_low_threshold_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_supply_temperature_at_below_low_threshold_set")]
  public static extern void mte_hvac_CondenserWaterLoop_supply_temperature_at_below_low_threshold_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_water_constant_value_get")]
  public static extern double mte_hvac_CondenserWaterLoop_water_constant_value_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_water_constant_value_set")]
  public static extern void mte_hvac_CondenserWaterLoop_water_constant_value_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_waterside_economizer_used_get")]
  public static extern bool mte_hvac_CondenserWaterLoop_waterside_economizer_used_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_CondenserWaterLoop_waterside_economizer_used_set")]
  public static extern void mte_hvac_CondenserWaterLoop_waterside_economizer_used_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// ConditionData holds two nested records, chiller_condition and condenser_condition, each read
  /// as a pointer and replaced from a handle.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_ConditionData_chiller_condition_get")]
  public static extern IntPtr mte_hvac_ConditionData_chiller_condition_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ConditionData_chiller_condition_set")]
  public static extern void mte_hvac_ConditionData_chiller_condition_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ConditionData_condenser_condition_get")]
  public static extern IntPtr mte_hvac_ConditionData_condenser_condition_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ConditionData_condenser_condition_set")]
  public static extern void mte_hvac_ConditionData_condenser_condition_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Connection identifies each end by a component id and a connection index on that component, all
  /// as 32-bit ints.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_Connection_id_get")]
  public static extern int mte_hvac_Connection_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_Connection_id_set")]
  public static extern void mte_hvac_Connection_id_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_Connection_inlet_component_connection_index_get")]
  public static extern int mte_hvac_Connection_inlet_component_connection_index_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_Connection_inlet_component_connection_index_set")]
  public static extern void mte_hvac_Connection_inlet_component_connection_index_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_Connection_inlet_component_id_get")]
  public static extern int mte_hvac_Connection_inlet_component_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_Connection_inlet_component_id_set")]
  public static extern void mte_hvac_Connection_inlet_component_id_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_Connection_outlet_component_connection_index_get")]
  public static extern int mte_hvac_Connection_outlet_component_connection_index_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_Connection_outlet_component_connection_index_set")]
  public static extern void mte_hvac_Connection_outlet_component_connection_index_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_Connection_outlet_component_id_get")]
  public static extern int mte_hvac_Connection_outlet_component_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_Connection_outlet_component_id_set")]
  public static extern void mte_hvac_Connection_outlet_component_id_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Percentages are doubles, and nothing in these entries limits them to 0 to 100.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomAirflows_cooling_heating_airflow_percentage_get")]
  public static extern double mte_hvac_RoomAirflows_cooling_heating_airflow_percentage_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomAirflows_cooling_heating_airflow_percentage_set")]
  public static extern void mte_hvac_RoomAirflows_cooling_heating_airflow_percentage_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomEx_SWIGUpcast")]
  public static extern IntPtr mte_hvac_RoomEx_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// RoomEx keeps two airflow percentages as doubles, as ZoneRoom does further down.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomEx_space_condition_air_flow_percentage_get")]
  public static extern double mte_hvac_RoomEx_space_condition_air_flow_percentage_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomEx_space_condition_air_flow_percentage_set")]
  public static extern void mte_hvac_RoomEx_space_condition_air_flow_percentage_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomEx_ventilation_air_flow_percentage_get")]
  public static extern double mte_hvac_RoomEx_ventilation_air_flow_percentage_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomEx_ventilation_air_flow_percentage_set")]
  public static extern void mte_hvac_RoomEx_ventilation_air_flow_percentage_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// RoomUnitRadiator is the largest record in this list. Its flow_ and temp_ families repeat the
  /// same field names one for one. and_connections and or_connections are containers read as
  /// pointers and set from handles.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_SWIGUpcast")]
  public static extern IntPtr mte_hvac_RoomUnitRadiator_SWIGUpcast(IntPtr jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_and_connections_get")]
  public static extern IntPtr mte_hvac_RoomUnitRadiator_and_connections_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_and_connections_set")]
  public static extern void mte_hvac_RoomUnitRadiator_and_connections_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_dead_band_value_get")]
  public static extern double mte_hvac_RoomUnitRadiator_dead_band_value_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_dead_band_value_set")]
  public static extern void mte_hvac_RoomUnitRadiator_dead_band_value_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_for_max_control_signal_get")]
  public static extern double mte_hvac_RoomUnitRadiator_flow_for_max_control_signal_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_for_max_control_signal_set")]
  public static extern void mte_hvac_RoomUnitRadiator_flow_for_max_control_signal_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_for_min_control_signal_get")]
  public static extern double mte_hvac_RoomUnitRadiator_flow_for_min_control_signal_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_for_min_control_signal_set")]
  public static extern void mte_hvac_RoomUnitRadiator_flow_for_min_control_signal_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_max_change_per_time_step_get")]
  public static extern double mte_hvac_RoomUnitRadiator_flow_max_change_per_time_step_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_max_change_per_time_step_set")]
  public static extern void mte_hvac_RoomUnitRadiator_flow_max_change_per_time_step_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Profile ids cross as strings both ways: the setter passes a temporary copy, and the getter's
  /// result is copied and its native buffer freed by the marshaller.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_midband_compact_profile_id_get")]
  public static extern string mte_hvac_RoomUnitRadiator_flow_midband_compact_profile_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_midband_compact_profile_id_set")]
  public static extern void mte_hvac_RoomUnitRadiator_flow_midband_compact_profile_id_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The midband value is a double, its mode an int-coded choice, and its two profile ids are
  /// strings.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_midband_get")]
  public static extern double mte_hvac_RoomUnitRadiator_flow_midband_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_midband_mode_get")]
  public static extern int mte_hvac_RoomUnitRadiator_flow_midband_mode_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_midband_mode_set")]
  public static extern void mte_hvac_RoomUnitRadiator_flow_midband_mode_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_midband_profile_id_get")]
  public static extern string mte_hvac_RoomUnitRadiator_flow_midband_profile_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_midband_profile_id_set")]
  public static extern void mte_hvac_RoomUnitRadiator_flow_midband_profile_id_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_midband_set")]
  public static extern void mte_hvac_RoomUnitRadiator_flow_midband_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_proportional_bandwidth_get")]
  public static extern double mte_hvac_RoomUnitRadiator_flow_proportional_bandwidth_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_proportional_bandwidth_set")]
  public static extern void mte_hvac_RoomUnitRadiator_flow_proportional_bandwidth_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// Each proportional block pairs a bool switch with int ids and int-coded sensor choices.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_proportional_control_get")]
  public static extern bool mte_hvac_RoomUnitRadiator_flow_proportional_control_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_proportional_control_set")]
  public static extern void mte_hvac_RoomUnitRadiator_flow_proportional_control_set(HandleRef jarg1, bool jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_proportional_controller_id_get")]
  public static extern int mte_hvac_RoomUnitRadiator_flow_proportional_controller_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_proportional_controller_id_set")]
  public static extern void mte_hvac_RoomUnitRadiator_flow_proportional_controller_id_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_proportional_sensed_variable_get")]
  public static extern int mte_hvac_RoomUnitRadiator_flow_proportional_sensed_variable_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_proportional_sensed_variable_set")]
  public static extern void mte_hvac_RoomUnitRadiator_flow_proportional_sensed_variable_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_proportional_sensor_location_get")]
  public static extern int mte_hvac_RoomUnitRadiator_flow_proportional_sensor_location_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_proportional_sensor_location_set")]
  public static extern void mte_hvac_RoomUnitRadiator_flow_proportional_sensor_location_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_proportional_sensor_room_id_get")]
  public static extern int mte_hvac_RoomUnitRadiator_flow_proportional_sensor_room_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_proportional_sensor_room_id_set")]
  public static extern void mte_hvac_RoomUnitRadiator_flow_proportional_sensor_room_id_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Setpoint offsets come as pairs: a _check bool and a _value double, each with its own getter
  /// and setter.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_setpoint_offset_profile_check_get")]
  public static extern bool mte_hvac_RoomUnitRadiator_flow_setpoint_offset_profile_check_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_setpoint_offset_profile_check_set")]
  public static extern void mte_hvac_RoomUnitRadiator_flow_setpoint_offset_profile_check_set(HandleRef jarg1, bool jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_setpoint_offset_profile_value_get")]
  public static extern double mte_hvac_RoomUnitRadiator_flow_setpoint_offset_profile_value_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_setpoint_offset_profile_value_set")]
  public static extern void mte_hvac_RoomUnitRadiator_flow_setpoint_offset_profile_value_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_setpoint_offset_zn_rm_check_get")]
  public static extern bool mte_hvac_RoomUnitRadiator_flow_setpoint_offset_zn_rm_check_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_setpoint_offset_zn_rm_check_set")]
  public static extern void mte_hvac_RoomUnitRadiator_flow_setpoint_offset_zn_rm_check_set(HandleRef jarg1, bool jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_setpoint_offset_zn_rm_value_get")]
  public static extern double mte_hvac_RoomUnitRadiator_flow_setpoint_offset_zn_rm_value_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_setpoint_offset_zn_rm_value_set")]
  public static extern void mte_hvac_RoomUnitRadiator_flow_setpoint_offset_zn_rm_value_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_setpoint_value1_profile_get")]
  public static extern double mte_hvac_RoomUnitRadiator_flow_setpoint_value1_profile_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_setpoint_value1_profile_set")]
  public static extern void mte_hvac_RoomUnitRadiator_flow_setpoint_value1_profile_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_setpoint_value2_profile_get")]
  public static extern double mte_hvac_RoomUnitRadiator_flow_setpoint_value2_profile_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_flow_setpoint_value2_profile_set")]
  public static extern void mte_hvac_RoomUnitRadiator_flow_setpoint_value2_profile_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_high_sensor_input_get")]
  public static extern bool mte_hvac_RoomUnitRadiator_high_sensor_input_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_high_sensor_input_set")]
  public static extern void mte_hvac_RoomUnitRadiator_high_sensor_input_set(HandleRef jarg1, bool jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_is_water_loop_supply_temperature_used_get")]
  public static extern bool mte_hvac_RoomUnitRadiator_is_water_loop_supply_temperature_used_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_is_water_loop_supply_temperature_used_set")]
  public static extern void mte_hvac_RoomUnitRadiator_is_water_loop_supply_temperature_used_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// The ids linking the radiator to a loop circuit, a model, controllers and sensor rooms are
  /// plain ints.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_loop_circuit_id_get")]
  public static extern int mte_hvac_RoomUnitRadiator_loop_circuit_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_loop_circuit_id_set")]
  public static extern void mte_hvac_RoomUnitRadiator_loop_circuit_id_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_model_id_get")]
  public static extern int mte_hvac_RoomUnitRadiator_model_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_model_id_set")]
  public static extern void mte_hvac_RoomUnitRadiator_model_id_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// number_of_units is a double rather than an integer type, so fractional counts pass through
  /// unchanged.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_number_of_units_get")]
  public static extern double mte_hvac_RoomUnitRadiator_number_of_units_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_number_of_units_set")]
  public static extern void mte_hvac_RoomUnitRadiator_number_of_units_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_on_off_controller_id_get")]
  public static extern int mte_hvac_RoomUnitRadiator_on_off_controller_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_on_off_controller_id_set")]
  public static extern void mte_hvac_RoomUnitRadiator_on_off_controller_id_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_on_off_sensor_room_id_get")]
  public static extern int mte_hvac_RoomUnitRadiator_on_off_sensor_room_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_on_off_sensor_room_id_set")]
  public static extern void mte_hvac_RoomUnitRadiator_on_off_sensor_room_id_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_or_connections_get")]
  public static extern IntPtr mte_hvac_RoomUnitRadiator_or_connections_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_or_connections_set")]
  public static extern void mte_hvac_RoomUnitRadiator_or_connections_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_orientation_get")]
  public static extern double mte_hvac_RoomUnitRadiator_orientation_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_orientation_set")]
  public static extern void mte_hvac_RoomUnitRadiator_orientation_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// prop_flow_ and prop_temp_ repeat orientation, radiant_fraction and slope, which also exist
  /// without a prefix further down.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_prop_flow_orientation_get")]
  public static extern double mte_hvac_RoomUnitRadiator_prop_flow_orientation_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_prop_flow_orientation_set")]
  public static extern void mte_hvac_RoomUnitRadiator_prop_flow_orientation_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_prop_flow_radiant_fraction_get")]
  public static extern double mte_hvac_RoomUnitRadiator_prop_flow_radiant_fraction_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_prop_flow_radiant_fraction_set")]
  public static extern void mte_hvac_RoomUnitRadiator_prop_flow_radiant_fraction_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_prop_flow_slope_get")]
  public static extern double mte_hvac_RoomUnitRadiator_prop_flow_slope_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_prop_flow_slope_set")]
  public static extern void mte_hvac_RoomUnitRadiator_prop_flow_slope_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_prop_temp_orientation_get")]
  public static extern double mte_hvac_RoomUnitRadiator_prop_temp_orientation_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_prop_temp_orientation_set")]
  public static extern void mte_hvac_RoomUnitRadiator_prop_temp_orientation_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_prop_temp_radiant_fraction_get")]
  public static extern double mte_hvac_RoomUnitRadiator_prop_temp_radiant_fraction_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_prop_temp_radiant_fraction_set")]
  public static extern void mte_hvac_RoomUnitRadiator_prop_temp_radiant_fraction_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_prop_temp_slope_get")]
  public static extern double mte_hvac_RoomUnitRadiator_prop_temp_slope_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_prop_temp_slope_set")]
  public static extern void mte_hvac_RoomUnitRadiator_prop_temp_slope_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_radiant_fraction_get")]
  public static extern double mte_hvac_RoomUnitRadiator_radiant_fraction_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_radiant_fraction_set")]
  public static extern void mte_hvac_RoomUnitRadiator_radiant_fraction_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_sensed_variable_get")]
  public static extern int mte_hvac_RoomUnitRadiator_sensed_variable_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_sensed_variable_set")]
  public static extern void mte_hvac_RoomUnitRadiator_sensed_variable_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_sensor_location_get")]
  public static extern int mte_hvac_RoomUnitRadiator_sensor_location_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_sensor_location_set")]
  public static extern void mte_hvac_RoomUnitRadiator_sensor_location_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_setpoint_offset_zn_rm_check_get")]
  public static extern bool mte_hvac_RoomUnitRadiator_setpoint_offset_zn_rm_check_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_setpoint_offset_zn_rm_check_set")]
  public static extern void mte_hvac_RoomUnitRadiator_setpoint_offset_zn_rm_check_set(HandleRef jarg1, bool jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_setpoint_offset_zn_rm_value_get")]
  public static extern double mte_hvac_RoomUnitRadiator_setpoint_offset_zn_rm_value_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_setpoint_offset_zn_rm_value_set")]
  public static extern void mte_hvac_RoomUnitRadiator_setpoint_offset_zn_rm_value_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_setpoint_profile_id_zn_rm_get")]
  public static extern string mte_hvac_RoomUnitRadiator_setpoint_profile_id_zn_rm_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_setpoint_profile_id_zn_rm_set")]
  public static extern void mte_hvac_RoomUnitRadiator_setpoint_profile_id_zn_rm_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_setpoint_sensor_enabled_get")]
  public static extern bool mte_hvac_RoomUnitRadiator_setpoint_sensor_enabled_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_setpoint_sensor_enabled_set")]
  public static extern void mte_hvac_RoomUnitRadiator_setpoint_sensor_enabled_set(HandleRef jarg1, bool jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_setpoint_switching_profile_id_zn_rm_get")]
  public static extern string mte_hvac_RoomUnitRadiator_setpoint_switching_profile_id_zn_rm_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_setpoint_switching_profile_id_zn_rm_set")]
  public static extern void mte_hvac_RoomUnitRadiator_setpoint_switching_profile_id_zn_rm_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_setpoint_system_variation_mode_get")]
  public static extern int mte_hvac_RoomUnitRadiator_setpoint_system_variation_mode_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_setpoint_system_variation_mode_set")]
  public static extern void mte_hvac_RoomUnitRadiator_setpoint_system_variation_mode_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_setpoint_value1_zn_rm_get")]
  public static extern double mte_hvac_RoomUnitRadiator_setpoint_value1_zn_rm_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_setpoint_value1_zn_rm_set")]
  public static extern void mte_hvac_RoomUnitRadiator_setpoint_value1_zn_rm_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_setpoint_value2_zn_rm_get")]
  public static extern double mte_hvac_RoomUnitRadiator_setpoint_value2_zn_rm_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_setpoint_value2_zn_rm_set")]
  public static extern void mte_hvac_RoomUnitRadiator_setpoint_value2_zn_rm_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_setpoint_value_get")]
  public static extern double mte_hvac_RoomUnitRadiator_setpoint_value_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_setpoint_value_set")]
  public static extern void mte_hvac_RoomUnitRadiator_setpoint_value_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_setpoint_variation_mode_get")]
  public static extern int mte_hvac_RoomUnitRadiator_setpoint_variation_mode_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_setpoint_variation_mode_set")]
  public static extern void mte_hvac_RoomUnitRadiator_setpoint_variation_mode_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_slope_get")]
  public static extern double mte_hvac_RoomUnitRadiator_slope_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_slope_set")]
  public static extern void mte_hvac_RoomUnitRadiator_slope_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_for_max_control_signal_get")]
  public static extern double mte_hvac_RoomUnitRadiator_temp_for_max_control_signal_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_for_max_control_signal_set")]
  public static extern void mte_hvac_RoomUnitRadiator_temp_for_max_control_signal_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_for_min_control_signal_get")]
  public static extern double mte_hvac_RoomUnitRadiator_temp_for_min_control_signal_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_for_min_control_signal_set")]
  public static extern void mte_hvac_RoomUnitRadiator_temp_for_min_control_signal_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_max_change_per_time_step_get")]
  public static extern double mte_hvac_RoomUnitRadiator_temp_max_change_per_time_step_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_max_change_per_time_step_set")]
  public static extern void mte_hvac_RoomUnitRadiator_temp_max_change_per_time_step_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_midband_compact_profile_id_get")]
  public static extern string mte_hvac_RoomUnitRadiator_temp_midband_compact_profile_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_midband_compact_profile_id_set")]
  public static extern void mte_hvac_RoomUnitRadiator_temp_midband_compact_profile_id_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_midband_get")]
  public static extern double mte_hvac_RoomUnitRadiator_temp_midband_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_midband_mode_get")]
  public static extern int mte_hvac_RoomUnitRadiator_temp_midband_mode_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_midband_mode_set")]
  public static extern void mte_hvac_RoomUnitRadiator_temp_midband_mode_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_midband_profile_id_get")]
  public static extern string mte_hvac_RoomUnitRadiator_temp_midband_profile_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_midband_profile_id_set")]
  public static extern void mte_hvac_RoomUnitRadiator_temp_midband_profile_id_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_midband_set")]
  public static extern void mte_hvac_RoomUnitRadiator_temp_midband_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_proportional_bandwidth_get")]
  public static extern double mte_hvac_RoomUnitRadiator_temp_proportional_bandwidth_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_proportional_bandwidth_set")]
  public static extern void mte_hvac_RoomUnitRadiator_temp_proportional_bandwidth_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_proportional_control_get")]
  public static extern bool mte_hvac_RoomUnitRadiator_temp_proportional_control_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_proportional_control_set")]
  public static extern void mte_hvac_RoomUnitRadiator_temp_proportional_control_set(HandleRef jarg1, bool jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_proportional_controller_id_get")]
  public static extern int mte_hvac_RoomUnitRadiator_temp_proportional_controller_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_proportional_controller_id_set")]
  public static extern void mte_hvac_RoomUnitRadiator_temp_proportional_controller_id_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_proportional_sensed_variable_get")]
  public static extern int mte_hvac_RoomUnitRadiator_temp_proportional_sensed_variable_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_proportional_sensed_variable_set")]
  public static extern void mte_hvac_RoomUnitRadiator_temp_proportional_sensed_variable_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_proportional_sensor_location_get")]
  public static extern int mte_hvac_RoomUnitRadiator_temp_proportional_sensor_location_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_proportional_sensor_location_set")]
  public static extern void mte_hvac_RoomUnitRadiator_temp_proportional_sensor_location_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_proportional_sensor_room_id_get")]
  public static extern int mte_hvac_RoomUnitRadiator_temp_proportional_sensor_room_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_proportional_sensor_room_id_set")]
  public static extern void mte_hvac_RoomUnitRadiator_temp_proportional_sensor_room_id_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_setpoint_offset_profile_check_get")]
  public static extern bool mte_hvac_RoomUnitRadiator_temp_setpoint_offset_profile_check_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_setpoint_offset_profile_check_set")]
  public static extern void mte_hvac_RoomUnitRadiator_temp_setpoint_offset_profile_check_set(HandleRef jarg1, bool jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_setpoint_offset_profile_value_get")]
  public static extern double mte_hvac_RoomUnitRadiator_temp_setpoint_offset_profile_value_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_setpoint_offset_profile_value_set")]
  public static extern void mte_hvac_RoomUnitRadiator_temp_setpoint_offset_profile_value_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_setpoint_offset_zn_rm_check_get")]
  public static extern bool mte_hvac_RoomUnitRadiator_temp_setpoint_offset_zn_rm_check_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_setpoint_offset_zn_rm_check_set")]
  public static extern void mte_hvac_RoomUnitRadiator_temp_setpoint_offset_zn_rm_check_set(HandleRef jarg1, bool jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_setpoint_offset_zn_rm_value_get")]
  public static extern double mte_hvac_RoomUnitRadiator_temp_setpoint_offset_zn_rm_value_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_setpoint_offset_zn_rm_value_set")]
  public static extern void mte_hvac_RoomUnitRadiator_temp_setpoint_offset_zn_rm_value_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_setpoint_value1_profile_get")]
  public static extern double mte_hvac_RoomUnitRadiator_temp_setpoint_value1_profile_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_setpoint_value1_profile_set")]
  public static extern void mte_hvac_RoomUnitRadiator_temp_setpoint_value1_profile_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_setpoint_value2_profile_get")]
  public static extern double mte_hvac_RoomUnitRadiator_temp_setpoint_value2_profile_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_temp_setpoint_value2_profile_set")]
  public static extern void mte_hvac_RoomUnitRadiator_temp_setpoint_value2_profile_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_thermal_source_id_get")]
  public static extern int mte_hvac_RoomUnitRadiator_thermal_source_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_thermal_source_id_set")]
  public static extern void mte_hvac_RoomUnitRadiator_thermal_source_id_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_throttling_range_get")]
  public static extern double mte_hvac_RoomUnitRadiator_throttling_range_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_throttling_range_set")]
  public static extern void mte_hvac_RoomUnitRadiator_throttling_range_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_timeswitch_profile_id_get")]
  public static extern string mte_hvac_RoomUnitRadiator_timeswitch_profile_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnitRadiator_timeswitch_profile_id_set")]
  public static extern void mte_hvac_RoomUnitRadiator_timeswitch_profile_id_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// RoomUnit holds an hvac_id and a radiators container read as a pointer and set from a handle.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnit_SWIGUpcast")]
  public static extern IntPtr mte_hvac_RoomUnit_SWIGUpcast(IntPtr jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnit_hvac_id_get")]
  public static extern int mte_hvac_RoomUnit_hvac_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnit_hvac_id_set")]
  public static extern void mte_hvac_RoomUnit_hvac_id_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnit_radiators_get")]
  public static extern IntPtr mte_hvac_RoomUnit_radiators_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_RoomUnit_radiators_set")]
  public static extern void mte_hvac_RoomUnit_radiators_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// In UnitaryCoolingSystem the meters are int ids, powers and the air flow rate are doubles, and
  /// performance_surface is a nested object exchanged by pointer and handle.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_UnitaryCoolingSystem_SWIGUpcast")]
  public static extern IntPtr mte_hvac_UnitaryCoolingSystem_SWIGUpcast(IntPtr jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_UnitaryCoolingSystem_compressor_meter_get")]
  public static extern int mte_hvac_UnitaryCoolingSystem_compressor_meter_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_UnitaryCoolingSystem_compressor_meter_set")]
  public static extern void mte_hvac_UnitaryCoolingSystem_compressor_meter_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_UnitaryCoolingSystem_design_air_flow_rate_get")]
  public static extern double mte_hvac_UnitaryCoolingSystem_design_air_flow_rate_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_UnitaryCoolingSystem_design_air_flow_rate_set")]
  public static extern void mte_hvac_UnitaryCoolingSystem_design_air_flow_rate_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_UnitaryCoolingSystem_extrapolate_performance_data_get")]
  public static extern bool mte_hvac_UnitaryCoolingSystem_extrapolate_performance_data_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_UnitaryCoolingSystem_extrapolate_performance_data_set")]
  public static extern void mte_hvac_UnitaryCoolingSystem_extrapolate_performance_data_set(HandleRef jarg1, bool jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_UnitaryCoolingSystem_heat_rejection_fan_power_get")]
  public static extern double mte_hvac_UnitaryCoolingSystem_heat_rejection_fan_power_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_UnitaryCoolingSystem_heat_rejection_fan_power_set")]
  public static extern void mte_hvac_UnitaryCoolingSystem_heat_rejection_fan_power_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_UnitaryCoolingSystem_heat_rejection_meter_get")]
  public static extern int mte_hvac_UnitaryCoolingSystem_heat_rejection_meter_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_UnitaryCoolingSystem_heat_rejection_meter_set")]
  public static extern void mte_hvac_UnitaryCoolingSystem_heat_rejection_meter_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The degradation factor and the two fan powers are doubles, and no range is enforced on them
  /// here.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_UnitaryCoolingSystem_low_load_copr_degradation_factor_get")]
  public static extern double mte_hvac_UnitaryCoolingSystem_low_load_copr_degradation_factor_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_UnitaryCoolingSystem_low_load_copr_degradation_factor_set")]
  public static extern void mte_hvac_UnitaryCoolingSystem_low_load_copr_degradation_factor_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_UnitaryCoolingSystem_performance_surface_get")]
  public static extern IntPtr mte_hvac_UnitaryCoolingSystem_performance_surface_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_UnitaryCoolingSystem_performance_surface_set")]
  public static extern void mte_hvac_UnitaryCoolingSystem_performance_surface_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_UnitaryCoolingSystem_supply_fan_meter_get")]
  public static extern int mte_hvac_UnitaryCoolingSystem_supply_fan_meter_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_UnitaryCoolingSystem_supply_fan_meter_set")]
  public static extern void mte_hvac_UnitaryCoolingSystem_supply_fan_meter_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_UnitaryCoolingSystem_supply_fan_power_get")]
  public static extern double mte_hvac_UnitaryCoolingSystem_supply_fan_power_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_UnitaryCoolingSystem_supply_fan_power_set")]
  public static extern void mte_hvac_UnitaryCoolingSystem_supply_fan_power_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// WaterLoop holds design_loop_capacity with a companion _sized bool, and an int-coded
  /// flow_control.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_WaterLoop_SWIGUpcast")]
  public static extern IntPtr mte_hvac_WaterLoop_SWIGUpcast(IntPtr jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_WaterLoop_design_loop_capacity_get")]
  public static extern double mte_hvac_WaterLoop_design_loop_capacity_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_WaterLoop_design_loop_capacity_set")]
  public static extern void mte_hvac_WaterLoop_design_loop_capacity_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_WaterLoop_design_loop_capacity_sized_get")]
  public static extern bool mte_hvac_WaterLoop_design_loop_capacity_sized_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_WaterLoop_design_loop_capacity_sized_set")]
  public static extern void mte_hvac_WaterLoop_design_loop_capacity_sized_set(HandleRef jarg1, bool jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_WaterLoop_flow_control_get")]
  public static extern int mte_hvac_WaterLoop_flow_control_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_WaterLoop_flow_control_set")]
  public static extern void mte_hvac_WaterLoop_flow_control_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_WaterTemperatures_chilled_water_supply_temperature_get")]
  public static extern double mte_hvac_WaterTemperatures_chilled_water_supply_temperature_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_WaterTemperatures_chilled_water_supply_temperature_set")]
  public static extern void mte_hvac_WaterTemperatures_chilled_water_supply_temperature_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_WaterTemperatures_design_water_loop_diff_get")]
  public static extern double mte_hvac_WaterTemperatures_design_water_loop_diff_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_WaterTemperatures_design_water_loop_diff_set")]
  public static extern void mte_hvac_WaterTemperatures_design_water_loop_diff_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// loop_swt_reset_type is an int-coded choice stored beside the two double temperatures.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_WaterTemperatures_loop_swt_reset_type_get")]
  public static extern int mte_hvac_WaterTemperatures_loop_swt_reset_type_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_WaterTemperatures_loop_swt_reset_type_set")]
  public static extern void mte_hvac_WaterTemperatures_loop_swt_reset_type_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// room_data_map is a whole map, exchanged by pointer and handle.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneAirflows_room_data_map_get")]
  public static extern IntPtr mte_hvac_ZoneAirflows_room_data_map_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneAirflows_room_data_map_set")]
  public static extern void mte_hvac_ZoneAirflows_room_data_map_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// ZoneRoomInfo mixes int ids with string import ids and a string zone_reference; its string
  /// getters follow the copy-and-free return contract.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoomInfo_master_room_id_get")]
  public static extern int mte_hvac_ZoneRoomInfo_master_room_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoomInfo_master_room_id_set")]
  public static extern void mte_hvac_ZoneRoomInfo_master_room_id_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoomInfo_multiplex_layer_get")]
  public static extern int mte_hvac_ZoneRoomInfo_multiplex_layer_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoomInfo_multiplex_layer_set")]
  public static extern void mte_hvac_ZoneRoomInfo_multiplex_layer_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoomInfo_room_id_get")]
  public static extern int mte_hvac_ZoneRoomInfo_room_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoomInfo_room_id_set")]
  public static extern void mte_hvac_ZoneRoomInfo_room_id_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoomInfo_room_import_id_get")]
  public static extern string mte_hvac_ZoneRoomInfo_room_import_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoomInfo_room_import_id_set")]
  public static extern void mte_hvac_ZoneRoomInfo_room_import_id_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoomInfo_room_space_id_get")]
  public static extern int mte_hvac_ZoneRoomInfo_room_space_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoomInfo_room_space_id_set")]
  public static extern void mte_hvac_ZoneRoomInfo_room_space_id_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoomInfo_zone_id_get")]
  public static extern int mte_hvac_ZoneRoomInfo_zone_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoomInfo_zone_id_set")]
  public static extern void mte_hvac_ZoneRoomInfo_zone_id_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoomInfo_zone_import_id_get")]
  public static extern string mte_hvac_ZoneRoomInfo_zone_import_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoomInfo_zone_import_id_set")]
  public static extern void mte_hvac_ZoneRoomInfo_zone_import_id_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoomInfo_zone_reference_get")]
  public static extern string mte_hvac_ZoneRoomInfo_zone_reference_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoomInfo_zone_reference_set")]
  public static extern void mte_hvac_ZoneRoomInfo_zone_reference_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoom_room_id_get")]
  public static extern int mte_hvac_ZoneRoom_room_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoom_room_id_set")]
  public static extern void mte_hvac_ZoneRoom_room_id_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoom_space_condition_air_flow_percentage_get")]
  public static extern double mte_hvac_ZoneRoom_space_condition_air_flow_percentage_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoom_space_condition_air_flow_percentage_set")]
  public static extern void mte_hvac_ZoneRoom_space_condition_air_flow_percentage_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoom_ventilation_air_flow_percentage_get")]
  public static extern double mte_hvac_ZoneRoom_ventilation_air_flow_percentage_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_ZoneRoom_ventilation_air_flow_percentage_set")]
  public static extern void mte_hvac_ZoneRoom_ventilation_air_flow_percentage_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_Zone_SWIGUpcast")]
  public static extern IntPtr mte_hvac_Zone_SWIGUpcast(IntPtr jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_Zone_dual_inlet_get")]
  public static extern bool mte_hvac_Zone_dual_inlet_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_Zone_dual_inlet_set")]
  public static extern void mte_hvac_Zone_dual_inlet_set(HandleRef jarg1, bool jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_Zone_master_room_id_get")]
  public static extern int mte_hvac_Zone_master_room_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_Zone_master_room_id_set")]
  public static extern void mte_hvac_Zone_master_room_id_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_Zone_principal_get")]
  public static extern bool mte_hvac_Zone_principal_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_Zone_principal_set")]
  public static extern void mte_hvac_Zone_principal_set(HandleRef jarg1, bool jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_Zone_space_condition_inlet_connection_id_get")]
  public static extern int mte_hvac_Zone_space_condition_inlet_connection_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_Zone_space_condition_inlet_connection_id_set")]
  public static extern void mte_hvac_Zone_space_condition_inlet_connection_id_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_Zone_ventilation_inlet_connection_id_get")]
  public static extern int mte_hvac_Zone_ventilation_inlet_connection_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_Zone_ventilation_inlet_connection_id_set")]
  public static extern void mte_hvac_Zone_ventilation_inlet_connection_id_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// zone_type crosses as an int, as does DataStore.get_zone_type further down.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_hvac_Zone_zone_type_get")]
  public static extern int mte_hvac_Zone_zone_type_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_hvac_Zone_zone_type_set")]
  public static extern void mte_hvac_Zone_zone_type_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The delegate argument becomes a function pointer that is valid only while the delegate object
  /// lives. The runtime does not keep the delegate alive once this call returns, so the caller must
  /// hold a reference for as long as native code may call back.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_logging_ILogAppender_director_connect")]
  public static extern void mte_logging_ILogAppender_director_connect(HandleRef jarg1, ixrarix.mte.logging.ILogAppender.SwigDelegateILogAppender_0 jarg2);

  /// <summary>
  /// DataStore entries take the store's handle first. The apply_, assign_, set_ and update_
  /// families return their outcome as a bool, and none of these declarations touches the pending
  /// slot.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_add_component_locations")]
  public static extern bool mte_project_DataStore_add_component_locations(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_add_space_to_space_group")]
  public static extern bool mte_project_DataStore_add_space_to_space_group(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// The apply_*_scenario entries name their target before the handle: apache_system, construction,
  /// macroflo and profile by string, model and space by int.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_apply_apache_system_scenario")]
  public static extern bool mte_project_DataStore_apply_apache_system_scenario(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_apply_construction_scenario")]
  public static extern bool mte_project_DataStore_apply_construction_scenario(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_apply_macroflo_scenario")]
  public static extern bool mte_project_DataStore_apply_macroflo_scenario(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_apply_model_scenario")]
  public static extern bool mte_project_DataStore_apply_model_scenario(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_apply_profile_scenario")]
  public static extern bool mte_project_DataStore_apply_profile_scenario(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_apply_space_scenario")]
  public static extern bool mte_project_DataStore_apply_space_scenario(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_assign_air_exchange_to_space")]
  public static extern bool mte_project_DataStore_assign_air_exchange_to_space(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_assign_internal_gain_to_space")]
  public static extern bool mte_project_DataStore_assign_internal_gain_to_space(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_assign_macroflo_opening")]
  public static extern bool mte_project_DataStore_assign_macroflo_opening(HandleRef jarg1, string jarg2, HandleRef jarg3);

  /// <summary>
  /// assign_network takes two ints, check_network_integrity one; both return a bool.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_assign_network")]
  public static extern bool mte_project_DataStore_assign_network(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_check_network_integrity")]
  public static extern bool mte_project_DataStore_check_network_integrity(HandleRef jarg1, int jarg2);

  /// <summary>
  /// clone_model returns a 64-bit long, where most DataStore entries return bool.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_clone_model")]
  public static extern long mte_project_DataStore_clone_model(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_component_exists")]
  public static extern bool mte_project_DataStore_component_exists(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// The create_ entries return bool, except create_fuel_region, create_meter and
  /// create_meter_path, which return a long, and create_unique_id, which returns a string copy.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_active_duct")]
  public static extern bool mte_project_DataStore_create_active_duct(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_advanced_cooling_coil")]
  public static extern bool mte_project_DataStore_create_advanced_cooling_coil(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Singular and plural pairs such as create_air_exchange and create_air_exchanges share the same
  /// (store, handle) signature; only the export differs.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_air_exchange")]
  public static extern bool mte_project_DataStore_create_air_exchange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_air_exchanges")]
  public static extern bool mte_project_DataStore_create_air_exchanges(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_air_to_air_heat_pump_manager")]
  public static extern bool mte_project_DataStore_create_air_to_air_heat_pump_manager(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_apache_system")]
  public static extern bool mte_project_DataStore_create_apache_system(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_apache_systems")]
  public static extern bool mte_project_DataStore_create_apache_systems(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// create_boiler, create_enhanced_boiler and create_dhw_zone take two ints before the handle,
  /// where most component creators take one.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_boiler")]
  public static extern bool mte_project_DataStore_create_boiler(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_chilled_water_loop")]
  public static extern bool mte_project_DataStore_create_chilled_water_loop(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_chp")]
  public static extern bool mte_project_DataStore_create_chp(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_connection")]
  public static extern bool mte_project_DataStore_create_connection(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_connections")]
  public static extern bool mte_project_DataStore_create_connections(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_construction")]
  public static extern bool mte_project_DataStore_create_construction(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_constructions")]
  public static extern bool mte_project_DataStore_create_constructions(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_controller_with_sensor")]
  public static extern bool mte_project_DataStore_create_controller_with_sensor(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_cooling_coil")]
  public static extern bool mte_project_DataStore_create_cooling_coil(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_cooling_equipment")]
  public static extern bool mte_project_DataStore_create_cooling_equipment(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_daily_profile")]
  public static extern bool mte_project_DataStore_create_daily_profile(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_daily_profiles")]
  public static extern bool mte_project_DataStore_create_daily_profiles(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_damper")]
  public static extern bool mte_project_DataStore_create_damper(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_damper_splitter")]
  public static extern bool mte_project_DataStore_create_damper_splitter(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// The create_defaults overloads differ by one string: _0 takes one string and _1 two, each
  /// followed by a handle.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_defaults__SWIG_0")]
  public static extern bool mte_project_DataStore_create_defaults__SWIG_0(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_defaults__SWIG_1")]
  public static extern bool mte_project_DataStore_create_defaults__SWIG_1(HandleRef jarg1, string jarg2, string jarg3, HandleRef jarg4);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_dhw_system")]
  public static extern bool mte_project_DataStore_create_dhw_system(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_dhw_zone")]
  public static extern bool mte_project_DataStore_create_dhw_zone(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_dx_cooling_system")]
  public static extern bool mte_project_DataStore_create_dx_cooling_system(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_energy_source")]
  public static extern bool mte_project_DataStore_create_energy_source(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_energy_sources")]
  public static extern bool mte_project_DataStore_create_energy_sources(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_enhanced_boiler")]
  public static extern bool mte_project_DataStore_create_enhanced_boiler(HandleRef jarg1, int jarg2, int jarg3, HandleRef jarg4);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_fan")]
  public static extern bool mte_project_DataStore_create_fan(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Returns a long rather than a bool; get_id_for_fuel_region further down takes the same two
  /// strings.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_fuel_region")]
  public static extern long mte_project_DataStore_create_fuel_region(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_generic_cooling_source")]
  public static extern bool mte_project_DataStore_create_generic_cooling_source(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_generic_heat_source")]
  public static extern bool mte_project_DataStore_create_generic_heat_source(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_group_profile")]
  public static extern bool mte_project_DataStore_create_group_profile(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_group_profiles")]
  public static extern bool mte_project_DataStore_create_group_profiles(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_grouping_scheme")]
  public static extern bool mte_project_DataStore_create_grouping_scheme(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_heat_recovery")]
  public static extern bool mte_project_DataStore_create_heat_recovery(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_heating_coil")]
  public static extern bool mte_project_DataStore_create_heating_coil(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_hot_water_loop")]
  public static extern bool mte_project_DataStore_create_hot_water_loop(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// create_id_alias and create_id_map share one signature: an int and three strings.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_id_alias")]
  public static extern bool mte_project_DataStore_create_id_alias(HandleRef jarg1, int jarg2, string jarg3, string jarg4, string jarg5);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_id_map")]
  public static extern bool mte_project_DataStore_create_id_map(HandleRef jarg1, int jarg2, string jarg3, string jarg4, string jarg5);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_internal_gain")]
  public static extern bool mte_project_DataStore_create_internal_gain(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_internal_gains")]
  public static extern bool mte_project_DataStore_create_internal_gains(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_junction")]
  public static extern bool mte_project_DataStore_create_junction(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// create_landscapes and create_trees take an int and a handle, like the component creators.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_landscapes")]
  public static extern bool mte_project_DataStore_create_landscapes(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_location")]
  public static extern bool mte_project_DataStore_create_location(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_macroflo_opening")]
  public static extern bool mte_project_DataStore_create_macroflo_opening(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_macroflo_openings")]
  public static extern bool mte_project_DataStore_create_macroflo_openings(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_master_template_record")]
  public static extern bool mte_project_DataStore_create_master_template_record(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_material")]
  public static extern bool mte_project_DataStore_create_material(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_materials")]
  public static extern bool mte_project_DataStore_create_materials(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_meter")]
  public static extern long mte_project_DataStore_create_meter(HandleRef jarg1, int jarg2, string jarg3, HandleRef jarg4);

  /// <summary>
  /// create_meter_path and get_id_for_meter_path take the same (int, string) arguments and both
  /// return a long.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_meter_path")]
  public static extern long mte_project_DataStore_create_meter_path(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_model")]
  public static extern bool mte_project_DataStore_create_model(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_multiplex")]
  public static extern bool mte_project_DataStore_create_multiplex(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_multiplex_inlet")]
  public static extern bool mte_project_DataStore_create_multiplex_inlet(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_multiplex_outlet")]
  public static extern bool mte_project_DataStore_create_multiplex_outlet(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_network")]
  public static extern bool mte_project_DataStore_create_network(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_network_inlet")]
  public static extern bool mte_project_DataStore_create_network_inlet(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_network_outlet")]
  public static extern bool mte_project_DataStore_create_network_outlet(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_plenum")]
  public static extern bool mte_project_DataStore_create_plenum(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_plenum_associations")]
  public static extern bool mte_project_DataStore_create_plenum_associations(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_pressure_coefficient")]
  public static extern bool mte_project_DataStore_create_pressure_coefficient(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_pressure_coefficients")]
  public static extern bool mte_project_DataStore_create_pressure_coefficients(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_prototype_system")]
  public static extern bool mte_project_DataStore_create_prototype_system(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_pv_panels")]
  public static extern bool mte_project_DataStore_create_pv_panels(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_pv_types")]
  public static extern bool mte_project_DataStore_create_pv_types(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_radiator")]
  public static extern bool mte_project_DataStore_create_radiator(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_room")]
  public static extern bool mte_project_DataStore_create_room(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_room_unit")]
  public static extern bool mte_project_DataStore_create_room_unit(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_spatial_pv_panels")]
  public static extern bool mte_project_DataStore_create_spatial_pv_panels(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_spray_chamber")]
  public static extern bool mte_project_DataStore_create_spray_chamber(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_thermal_template")]
  public static extern bool mte_project_DataStore_create_thermal_template(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_thermal_templates")]
  public static extern bool mte_project_DataStore_create_thermal_templates(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_timeswitch")]
  public static extern bool mte_project_DataStore_create_timeswitch(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_translucent_shade")]
  public static extern bool mte_project_DataStore_create_translucent_shade(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_translucent_shades")]
  public static extern bool mte_project_DataStore_create_translucent_shades(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_trees")]
  public static extern bool mte_project_DataStore_create_trees(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Both create_unique_id overloads return a string copy: _0 takes an int and two strings, _1 only
  /// the int.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_unique_id__SWIG_0")]
  public static extern string mte_project_DataStore_create_unique_id__SWIG_0(HandleRef jarg1, int jarg2, string jarg3, string jarg4);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_unique_id__SWIG_1")]
  public static extern string mte_project_DataStore_create_unique_id__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_unitary_cooling_system")]
  public static extern bool mte_project_DataStore_create_unitary_cooling_system(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_uvalue_fallback_constructions")]
  public static extern bool mte_project_DataStore_create_uvalue_fallback_constructions(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_wind")]
  public static extern bool mte_project_DataStore_create_wind(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_zone")]
  public static extern bool mte_project_DataStore_create_zone(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_create_zone_room")]
  public static extern bool mte_project_DataStore_create_zone_room(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// delete_macroflo_openings takes a handle and delete_model an int; both return a bool.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_delete_macroflo_openings")]
  public static extern bool mte_project_DataStore_delete_macroflo_openings(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_delete_model")]
  public static extern bool mte_project_DataStore_delete_model(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes no store handle, so its result cannot depend on any DataStore passed in.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_dummy_id_get")]
  public static extern int mte_project_DataStore_dummy_id_get();

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_find_file")]
  public static extern long mte_project_DataStore_find_file(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_generate_id")]
  public static extern long mte_project_DataStore_generate_id(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The get_ entries return raw pointers. Nothing in these declarations says whether a result is a
  /// fresh object or memory held by the store, so the code that wraps it must choose cMemoryOwn to
  /// match the native side.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_active_duct")]
  public static extern IntPtr mte_project_DataStore_get_active_duct(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Singular and plural getters such as get_active_duct and get_active_ducts share the (store,
  /// int) signature and both return a pointer.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_active_ducts")]
  public static extern IntPtr mte_project_DataStore_get_active_ducts(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_advanced_cooling_coil")]
  public static extern IntPtr mte_project_DataStore_get_advanced_cooling_coil(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_advanced_cooling_coils")]
  public static extern IntPtr mte_project_DataStore_get_advanced_cooling_coils(HandleRef jarg1, int jarg2);

  /// <summary>
  /// get_air_exchange and get_internal_gain look up by a string and an int together.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_air_exchange")]
  public static extern IntPtr mte_project_DataStore_get_air_exchange(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_air_exchange_id_types_for_space")]
  public static extern IntPtr mte_project_DataStore_get_air_exchange_id_types_for_space(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_air_exchanges_for_space")]
  public static extern IntPtr mte_project_DataStore_get_air_exchanges_for_space(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_air_to_air_heat_pump_manager")]
  public static extern IntPtr mte_project_DataStore_get_air_to_air_heat_pump_manager(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Three error entries take only the store handle: get_and_clear_error and get_error return a
  /// string copy, and reset_error returns nothing.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_and_clear_error")]
  public static extern string mte_project_DataStore_get_and_clear_error(HandleRef jarg1);

  /// <summary>
  /// The get_apache_systems overloads: _0 takes a string, _1 only the handle.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_apache_systems__SWIG_0")]
  public static extern IntPtr mte_project_DataStore_get_apache_systems__SWIG_0(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_apache_systems__SWIG_1")]
  public static extern IntPtr mte_project_DataStore_get_apache_systems__SWIG_1(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_apache_systems_for_space")]
  public static extern IntPtr mte_project_DataStore_get_apache_systems_for_space(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_apache_systems_for_template")]
  public static extern IntPtr mte_project_DataStore_get_apache_systems_for_template(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The widest getter: a string, a uint and three more strings after the handle.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_ashrae_baseline_construction")]
  public static extern IntPtr mte_project_DataStore_get_ashrae_baseline_construction(HandleRef jarg1, string jarg2, uint jarg3, string jarg4, string jarg5, string jarg6);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_boilers")]
  public static extern IntPtr mte_project_DataStore_get_boilers(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_buildings_info")]
  public static extern IntPtr mte_project_DataStore_get_buildings_info(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_chilled_water_loops")]
  public static extern IntPtr mte_project_DataStore_get_chilled_water_loops(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_chp")]
  public static extern IntPtr mte_project_DataStore_get_chp(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_component")]
  public static extern IntPtr mte_project_DataStore_get_component(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_component_connections")]
  public static extern IntPtr mte_project_DataStore_get_component_connections(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_component_connections_ex")]
  public static extern IntPtr mte_project_DataStore_get_component_connections_ex(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_components")]
  public static extern IntPtr mte_project_DataStore_get_components(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_components_map")]
  public static extern IntPtr mte_project_DataStore_get_components_map(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The two get_connection overloads differ in result as well as arguments: _0 takes one int and
  /// returns a pointer, _1 takes two ints and returns a long.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_connection__SWIG_0")]
  public static extern IntPtr mte_project_DataStore_get_connection__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_connection__SWIG_1")]
  public static extern long mte_project_DataStore_get_connection__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_connection_outlet_component")]
  public static extern IntPtr mte_project_DataStore_get_connection_outlet_component(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_connections")]
  public static extern IntPtr mte_project_DataStore_get_connections(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_construction")]
  public static extern IntPtr mte_project_DataStore_get_construction(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_construction_layers")]
  public static extern IntPtr mte_project_DataStore_get_construction_layers(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_construction_materials")]
  public static extern IntPtr mte_project_DataStore_get_construction_materials(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_constructions__SWIG_0")]
  public static extern IntPtr mte_project_DataStore_get_constructions__SWIG_0(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_constructions__SWIG_1")]
  public static extern IntPtr mte_project_DataStore_get_constructions__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_controller_with_sensor")]
  public static extern IntPtr mte_project_DataStore_get_controller_with_sensor(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_controller_with_sensors")]
  public static extern IntPtr mte_project_DataStore_get_controller_with_sensors(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_cooling_coil")]
  public static extern IntPtr mte_project_DataStore_get_cooling_coil(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_cooling_coils")]
  public static extern IntPtr mte_project_DataStore_get_cooling_coils(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_cooling_equipments")]
  public static extern IntPtr mte_project_DataStore_get_cooling_equipments(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_daily_profile")]
  public static extern IntPtr mte_project_DataStore_get_daily_profile(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_daily_profiles")]
  public static extern IntPtr mte_project_DataStore_get_daily_profiles(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_damper")]
  public static extern IntPtr mte_project_DataStore_get_damper(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_dampers")]
  public static extern IntPtr mte_project_DataStore_get_dampers(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_default_air_exchanges")]
  public static extern IntPtr mte_project_DataStore_get_default_air_exchanges(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_default_internal_gains")]
  public static extern IntPtr mte_project_DataStore_get_default_internal_gains(HandleRef jarg1);

  /// <summary>
  /// get_defaults uses the same argument shapes as create_defaults: one string for _0, two for _1.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_defaults__SWIG_0")]
  public static extern IntPtr mte_project_DataStore_get_defaults__SWIG_0(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_defaults__SWIG_1")]
  public static extern IntPtr mte_project_DataStore_get_defaults__SWIG_1(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_dhw_systems")]
  public static extern IntPtr mte_project_DataStore_get_dhw_systems(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_dhw_zone_component_for_spatial_room")]
  public static extern IntPtr mte_project_DataStore_get_dhw_zone_component_for_spatial_room(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_dhw_zones")]
  public static extern IntPtr mte_project_DataStore_get_dhw_zones(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_downstream_component")]
  public static extern long mte_project_DataStore_get_downstream_component(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_dx_cooling_systems")]
  public static extern IntPtr mte_project_DataStore_get_dx_cooling_systems(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_energy_sources")]
  public static extern IntPtr mte_project_DataStore_get_energy_sources(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_enhanced_boilers")]
  public static extern IntPtr mte_project_DataStore_get_enhanced_boilers(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_equivalent_components")]
  public static extern IntPtr mte_project_DataStore_get_equivalent_components(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_error")]
  public static extern string mte_project_DataStore_get_error(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_fan")]
  public static extern IntPtr mte_project_DataStore_get_fan(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_fans")]
  public static extern IntPtr mte_project_DataStore_get_fans(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_file")]
  public static extern IntPtr mte_project_DataStore_get_file(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_first_meter")]
  public static extern IntPtr mte_project_DataStore_get_first_meter(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_fuel_emission_factors")]
  public static extern IntPtr mte_project_DataStore_get_fuel_emission_factors(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_generic_cooling_sources")]
  public static extern IntPtr mte_project_DataStore_get_generic_cooling_sources(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_generic_heat_sources")]
  public static extern IntPtr mte_project_DataStore_get_generic_heat_sources(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_geometry_data")]
  public static extern IntPtr mte_project_DataStore_get_geometry_data(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_group_profile")]
  public static extern IntPtr mte_project_DataStore_get_group_profile(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_group_profiles")]
  public static extern IntPtr mte_project_DataStore_get_group_profiles(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_grouping_schemes")]
  public static extern IntPtr mte_project_DataStore_get_grouping_schemes(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_heat_recoverys")]
  public static extern IntPtr mte_project_DataStore_get_heat_recoverys(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_heat_source_heat_pumps")]
  public static extern IntPtr mte_project_DataStore_get_heat_source_heat_pumps(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_heating_coil")]
  public static extern IntPtr mte_project_DataStore_get_heating_coil(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_heating_coils")]
  public static extern IntPtr mte_project_DataStore_get_heating_coils(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_hot_water_loops")]
  public static extern IntPtr mte_project_DataStore_get_hot_water_loops(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes the same two strings as create_fuel_region, and both return a long.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_id_for_fuel_region")]
  public static extern long mte_project_DataStore_get_id_for_fuel_region(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_id_for_meter")]
  public static extern long mte_project_DataStore_get_id_for_meter(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_id_for_meter_path")]
  public static extern long mte_project_DataStore_get_id_for_meter_path(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_internal_gain")]
  public static extern IntPtr mte_project_DataStore_get_internal_gain(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_internal_gains_for_space")]
  public static extern IntPtr mte_project_DataStore_get_internal_gains_for_space(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_internal_gains_id_types_for_space")]
  public static extern IntPtr mte_project_DataStore_get_internal_gains_id_types_for_space(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_landscapes")]
  public static extern IntPtr mte_project_DataStore_get_landscapes(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_location")]
  public static extern IntPtr mte_project_DataStore_get_location(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_macroflo_opening")]
  public static extern IntPtr mte_project_DataStore_get_macroflo_opening(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_macroflo_openings")]
  public static extern IntPtr mte_project_DataStore_get_macroflo_openings(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_master_template_records")]
  public static extern IntPtr mte_project_DataStore_get_master_template_records(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_material")]
  public static extern IntPtr mte_project_DataStore_get_material(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_materials")]
  public static extern IntPtr mte_project_DataStore_get_materials(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_meter")]
  public static extern IntPtr mte_project_DataStore_get_meter(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_misc_energy")]
  public static extern IntPtr mte_project_DataStore_get_misc_energy(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_model")]
  public static extern IntPtr mte_project_DataStore_get_model(HandleRef jarg1, int jarg2);

  /// <summary>
  /// get_model_ids and get_model_ids_names take only the store handle.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_model_ids")]
  public static extern IntPtr mte_project_DataStore_get_model_ids(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_model_ids_names")]
  public static extern IntPtr mte_project_DataStore_get_model_ids_names(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_model_info")]
  public static extern IntPtr mte_project_DataStore_get_model_info(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_models")]
  public static extern IntPtr mte_project_DataStore_get_models(HandleRef jarg1);

  /// <summary>
  /// get_multiplex_components and get_multiplex_layer_of_id end with a bool flag passed as a 4-byte
  /// value.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_multiplex_components")]
  public static extern IntPtr mte_project_DataStore_get_multiplex_components(HandleRef jarg1, int jarg2, bool jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_multiplex_id")]
  public static extern long mte_project_DataStore_get_multiplex_id(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_multiplex_layer_of_id")]
  public static extern int mte_project_DataStore_get_multiplex_layer_of_id(HandleRef jarg1, int jarg2, bool jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_network")]
  public static extern IntPtr mte_project_DataStore_get_network(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_network_inlets")]
  public static extern IntPtr mte_project_DataStore_get_network_inlets(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_network_outlets")]
  public static extern IntPtr mte_project_DataStore_get_network_outlets(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_networks")]
  public static extern IntPtr mte_project_DataStore_get_networks(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_networks_for_model")]
  public static extern IntPtr mte_project_DataStore_get_networks_for_model(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The get_original_id overloads: _0 takes a string and an int, _1 only the string; both return
  /// pointers.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_original_id__SWIG_0")]
  public static extern IntPtr mte_project_DataStore_get_original_id__SWIG_0(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_original_id__SWIG_1")]
  public static extern IntPtr mte_project_DataStore_get_original_id__SWIG_1(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_plenum")]
  public static extern IntPtr mte_project_DataStore_get_plenum(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_plenum_associations")]
  public static extern IntPtr mte_project_DataStore_get_plenum_associations(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_pressure_coefficients")]
  public static extern IntPtr mte_project_DataStore_get_pressure_coefficients(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_project_settings")]
  public static extern IntPtr mte_project_DataStore_get_project_settings(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_prototype_system")]
  public static extern IntPtr mte_project_DataStore_get_prototype_system(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_prototype_system_id")]
  public static extern long mte_project_DataStore_get_prototype_system_id(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_prototype_systems")]
  public static extern IntPtr mte_project_DataStore_get_prototype_systems(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_pv_panel")]
  public static extern IntPtr mte_project_DataStore_get_pv_panel(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_pv_panels")]
  public static extern IntPtr mte_project_DataStore_get_pv_panels(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_pv_type")]
  public static extern IntPtr mte_project_DataStore_get_pv_type(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_pv_types__SWIG_0")]
  public static extern IntPtr mte_project_DataStore_get_pv_types__SWIG_0(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_pv_types__SWIG_1")]
  public static extern IntPtr mte_project_DataStore_get_pv_types__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_radiance_surfaces")]
  public static extern IntPtr mte_project_DataStore_get_radiance_surfaces(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_radiators")]
  public static extern IntPtr mte_project_DataStore_get_radiators(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_recirculation_fans")]
  public static extern IntPtr mte_project_DataStore_get_recirculation_fans(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_remapped_id")]
  public static extern IntPtr mte_project_DataStore_get_remapped_id(HandleRef jarg1, int jarg2, string jarg3, string jarg4);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_remapped_ids")]
  public static extern IntPtr mte_project_DataStore_get_remapped_ids(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_room")]
  public static extern IntPtr mte_project_DataStore_get_room(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_room_unit")]
  public static extern IntPtr mte_project_DataStore_get_room_unit(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_room_units")]
  public static extern IntPtr mte_project_DataStore_get_room_units(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_rooms")]
  public static extern IntPtr mte_project_DataStore_get_rooms(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_rooms_in_principal_zones_of_prototype_system")]
  public static extern IntPtr mte_project_DataStore_get_rooms_in_principal_zones_of_prototype_system(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_rooms_in_zone")]
  public static extern IntPtr mte_project_DataStore_get_rooms_in_zone(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_sim_options")]
  public static extern IntPtr mte_project_DataStore_get_sim_options(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_single_layer_multiplex_boundary_info")]
  public static extern IntPtr mte_project_DataStore_get_single_layer_multiplex_boundary_info(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_solar_analysis_options")]
  public static extern IntPtr mte_project_DataStore_get_solar_analysis_options(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_space_ids_in_space_group")]
  public static extern IntPtr mte_project_DataStore_get_space_ids_in_space_group(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_spatial_pv_panels")]
  public static extern IntPtr mte_project_DataStore_get_spatial_pv_panels(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_spray_chambers")]
  public static extern IntPtr mte_project_DataStore_get_spray_chambers(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_suncast_options")]
  public static extern IntPtr mte_project_DataStore_get_suncast_options(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_thermal_space_data")]
  public static extern IntPtr mte_project_DataStore_get_thermal_space_data(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_thermal_template")]
  public static extern IntPtr mte_project_DataStore_get_thermal_template(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_thermal_templates")]
  public static extern IntPtr mte_project_DataStore_get_thermal_templates(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_timeswitches")]
  public static extern IntPtr mte_project_DataStore_get_timeswitches(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_translucent_shade")]
  public static extern IntPtr mte_project_DataStore_get_translucent_shade(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_trees")]
  public static extern IntPtr mte_project_DataStore_get_trees(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_unitary_cooling_systems")]
  public static extern IntPtr mte_project_DataStore_get_unitary_cooling_systems(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_uvalue_fallback_constructions")]
  public static extern IntPtr mte_project_DataStore_get_uvalue_fallback_constructions(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_variable_details")]
  public static extern IntPtr mte_project_DataStore_get_variable_details(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_variables")]
  public static extern IntPtr mte_project_DataStore_get_variables(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_wind")]
  public static extern IntPtr mte_project_DataStore_get_wind(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_zone")]
  public static extern IntPtr mte_project_DataStore_get_zone(HandleRef jarg1, int jarg2);

  /// <summary>
  /// get_zone_type returns an int, the form in which enum values cross this boundary.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_zone_type")]
  public static extern int mte_project_DataStore_get_zone_type(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_get_zones")]
  public static extern IntPtr mte_project_DataStore_get_zones(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_has_master_template_record")]
  public static extern bool mte_project_DataStore_has_master_template_record(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_has_master_template_with_guid")]
  public static extern bool mte_project_DataStore_has_master_template_with_guid(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_has_master_template_with_name")]
  public static extern bool mte_project_DataStore_has_master_template_with_name(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Returns an IntPtr, unlike has_pv_type and the has_master_template entries, which return bool.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_has_original_id")]
  public static extern IntPtr mte_project_DataStore_has_original_id(HandleRef jarg1, int jarg2, string jarg3, string jarg4);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_has_pv_type")]
  public static extern bool mte_project_DataStore_has_pv_type(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Like dummy_id_get it takes no store handle: an int goes in and a string copy comes out.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_id_type_to_string")]
  public static extern string mte_project_DataStore_id_type_to_string(int jarg1);

  /// <summary>
  /// The insert_file overloads: _1 drops the trailing int of _0, and both return a long.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_insert_file__SWIG_0")]
  public static extern long mte_project_DataStore_insert_file__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_insert_file__SWIG_1")]
  public static extern long mte_project_DataStore_insert_file__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_insert_misc_energy")]
  public static extern bool mte_project_DataStore_insert_misc_energy(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_is_temporary")]
  public static extern bool mte_project_DataStore_is_temporary(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_is_valid")]
  public static extern bool mte_project_DataStore_is_valid(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_reset_error")]
  public static extern void mte_project_DataStore_reset_error(HandleRef jarg1);

  /// <summary>
  /// reset_fuel_off_template_emissions takes only an int; set_fuel_off_template_emissions further
  /// down adds a handle.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_reset_fuel_off_template_emissions")]
  public static extern bool mte_project_DataStore_reset_fuel_off_template_emissions(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes a path string, copied for the call only, and returns the outcome as a bool.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_save_as")]
  public static extern bool mte_project_DataStore_save_as(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_set_component_location")]
  public static extern bool mte_project_DataStore_set_component_location(HandleRef jarg1, int jarg2, int jarg3, int jarg4);

  /// <summary>
  /// The set_ entries replace settings from a handle; set_fuel_emission_factors and
  /// set_fuel_off_template_emissions take an int before it.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_set_default_air_exchanges")]
  public static extern bool mte_project_DataStore_set_default_air_exchanges(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_set_default_internal_gains")]
  public static extern bool mte_project_DataStore_set_default_internal_gains(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_set_fuel_emission_factors")]
  public static extern bool mte_project_DataStore_set_fuel_emission_factors(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_set_fuel_off_template_emissions")]
  public static extern bool mte_project_DataStore_set_fuel_off_template_emissions(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_set_project_settings")]
  public static extern bool mte_project_DataStore_set_project_settings(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_set_sim_options")]
  public static extern bool mte_project_DataStore_set_sim_options(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_set_solar_analysis_options")]
  public static extern bool mte_project_DataStore_set_solar_analysis_options(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_set_suncast_options")]
  public static extern bool mte_project_DataStore_set_suncast_options(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_single_layer_multiplexes")]
  public static extern IntPtr mte_project_DataStore_single_layer_multiplexes(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_spaces_using_apache_system")]
  public static extern IntPtr mte_project_DataStore_spaces_using_apache_system(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The update_air_exchange_ and update_internal_gain_ entries name their target by a string and
  /// an int, then add the values, and most end with a further int.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_update_air_exchange_adjacent_space")]
  public static extern bool mte_project_DataStore_update_air_exchange_adjacent_space(HandleRef jarg1, string jarg2, int jarg3, int jarg4);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_update_air_exchange_max_air_change_rate")]
  public static extern bool mte_project_DataStore_update_air_exchange_max_air_change_rate(HandleRef jarg1, string jarg2, int jarg3, double jarg4, int jarg5);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_update_chp")]
  public static extern bool mte_project_DataStore_update_chp(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_update_external_shading")]
  public static extern bool mte_project_DataStore_update_external_shading(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_update_fuel_name")]
  public static extern bool mte_project_DataStore_update_fuel_name(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_update_internal_gain_meter")]
  public static extern bool mte_project_DataStore_update_internal_gain_meter(HandleRef jarg1, string jarg2, int jarg3, int jarg4);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_update_internal_gain_occupancy")]
  public static extern bool mte_project_DataStore_update_internal_gain_occupancy(HandleRef jarg1, string jarg2, int jarg3, double jarg4, int jarg5);

  /// <summary>
  /// Five doubles in a row share one type, so argument order is the only thing keeping them apart.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_update_internal_gain_powers")]
  public static extern bool mte_project_DataStore_update_internal_gain_powers(HandleRef jarg1, string jarg2, int jarg3, double jarg4, double jarg5, double jarg6, double jarg7, double jarg8, int jarg9);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_update_wind")]
  public static extern bool mte_project_DataStore_update_wind(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_was_original_id")]
  public static extern bool mte_project_DataStore_was_original_id(HandleRef jarg1, string jarg2, string jarg3);

  /// <summary>
  /// was_upgraded, like is_temporary and is_valid, queries state through the store handle alone.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_DataStore_was_upgraded")]
  public static extern bool mte_project_DataStore_was_upgraded(HandleRef jarg1);

  /// <summary>
  /// SimOptions is reached only through setters in this list; its strings are copied for the call
  /// only.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_project_SimOptions_output_folder_path_set")]
  public static extern void mte_project_SimOptions_output_folder_path_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_SimOptions_project_filename_set")]
  public static extern void mte_project_SimOptions_project_filename_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_project_SimOptions_use_import_ids_set")]
  public static extern void mte_project_SimOptions_use_import_ids_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// ixrarix.mte.spatial.Building wraps these pointers with cMemoryOwn false and returns null when
  /// a zero pointer comes back.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_spatial_Building_spaces_get")]
  public static extern IntPtr mte_spatial_Building_spaces_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Building_surfaces_get")]
  public static extern IntPtr mte_spatial_Building_surfaces_get(HandleRef jarg1);

  /// <summary>
  /// ConfigBuilder's for_, from_ and with_ entries each return an IntPtr; bad_state returns a bool
  /// and last_error a string copy.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_spatial_ConfigBuilder_bad_state")]
  public static extern bool mte_spatial_ConfigBuilder_bad_state(HandleRef jarg1);

  /// <summary>
  /// for_building_type and for_space_use_type take an int and a uint after the handle.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_spatial_ConfigBuilder_for_building_type")]
  public static extern IntPtr mte_spatial_ConfigBuilder_for_building_type(HandleRef jarg1, int jarg2, uint jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ConfigBuilder_for_space_use_type")]
  public static extern IntPtr mte_spatial_ConfigBuilder_for_space_use_type(HandleRef jarg1, int jarg2, uint jarg3);

  /// <summary>
  /// from_framework _1 drops the trailing handle of _0.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_spatial_ConfigBuilder_from_framework__SWIG_0")]
  public static extern IntPtr mte_spatial_ConfigBuilder_from_framework__SWIG_0(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ConfigBuilder_from_framework__SWIG_1")]
  public static extern IntPtr mte_spatial_ConfigBuilder_from_framework__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ConfigBuilder_from_template")]
  public static extern IntPtr mte_spatial_ConfigBuilder_from_template(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The two get_available_years overloads have identical parameter lists (handle, int). Only the
  /// export name tells them apart, so the right one has to be picked by name.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_spatial_ConfigBuilder_get_available_years__SWIG_0")]
  public static extern IntPtr mte_spatial_ConfigBuilder_get_available_years__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ConfigBuilder_get_available_years__SWIG_1")]
  public static extern IntPtr mte_spatial_ConfigBuilder_get_available_years__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ConfigBuilder_last_error")]
  public static extern string mte_spatial_ConfigBuilder_last_error(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ConfigBuilder_reset")]
  public static extern void mte_spatial_ConfigBuilder_reset(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ConfigBuilder_result")]
  public static extern IntPtr mte_spatial_ConfigBuilder_result(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ConfigBuilder_with_constructions")]
  public static extern IntPtr mte_spatial_ConfigBuilder_with_constructions(HandleRef jarg1, string jarg2, int jarg3, uint jarg4);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ConfigBuilder_with_glazing_frame_percentage")]
  public static extern IntPtr mte_spatial_ConfigBuilder_with_glazing_frame_percentage(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_GroupingScheme_id_get")]
  public static extern int mte_spatial_GroupingScheme_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_GroupingScheme_id_set")]
  public static extern void mte_spatial_GroupingScheme_id_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_GroupingScheme_name_get")]
  public static extern string mte_spatial_GroupingScheme_name_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_GroupingScheme_name_set")]
  public static extern void mte_spatial_GroupingScheme_name_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// space_groups is a container exchanged by pointer and handle.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_spatial_GroupingScheme_space_groups_get")]
  public static extern IntPtr mte_spatial_GroupingScheme_space_groups_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_GroupingScheme_space_groups_set")]
  public static extern void mte_spatial_GroupingScheme_space_groups_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Landscape_geom_tag_get")]
  public static extern int mte_spatial_Landscape_geom_tag_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Landscape_geom_tag_set")]
  public static extern void mte_spatial_Landscape_geom_tag_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Landscape_id_get")]
  public static extern int mte_spatial_Landscape_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Landscape_id_set")]
  public static extern void mte_spatial_Landscape_id_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Landscape_import_id_get")]
  public static extern string mte_spatial_Landscape_import_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Landscape_import_id_set")]
  public static extern void mte_spatial_Landscape_import_id_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Landscape_type_get")]
  public static extern int mte_spatial_Landscape_type_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Landscape_type_set")]
  public static extern void mte_spatial_Landscape_type_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// These are the entries ModelBuilder.cs calls. There, each void entry is followed by a pending
  /// check; is_valid, which returns a bool, is not.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_spatial_ModelBuilder_add_opening")]
  public static extern void mte_spatial_ModelBuilder_add_opening(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ModelBuilder_add_polygon")]
  public static extern void mte_spatial_ModelBuilder_add_polygon(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ModelBuilder_add_surface")]
  public static extern void mte_spatial_ModelBuilder_add_surface(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ModelBuilder_begin_building")]
  public static extern void mte_spatial_ModelBuilder_begin_building(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ModelBuilder_begin_model")]
  public static extern void mte_spatial_ModelBuilder_begin_model(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ModelBuilder_begin_shade")]
  public static extern void mte_spatial_ModelBuilder_begin_shade(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ModelBuilder_begin_shade3d")]
  public static extern void mte_spatial_ModelBuilder_begin_shade3d(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ModelBuilder_begin_space")]
  public static extern void mte_spatial_ModelBuilder_begin_space(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ModelBuilder_build_building")]
  public static extern void mte_spatial_ModelBuilder_build_building(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ModelBuilder_build_model")]
  public static extern void mte_spatial_ModelBuilder_build_model(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ModelBuilder_build_shade")]
  public static extern void mte_spatial_ModelBuilder_build_shade(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ModelBuilder_build_shade3d")]
  public static extern void mte_spatial_ModelBuilder_build_shade3d(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ModelBuilder_build_space")]
  public static extern void mte_spatial_ModelBuilder_build_space(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ModelBuilder_cut_hole")]
  public static extern void mte_spatial_ModelBuilder_cut_hole(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns a 64-bit long that ModelBuilder.get_model_id casts to Key after its pending check.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_spatial_ModelBuilder_get_model_id")]
  public static extern long mte_spatial_ModelBuilder_get_model_id(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ModelBuilder_is_valid")]
  public static extern bool mte_spatial_ModelBuilder_is_valid(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ModelBuilder_set_location")]
  public static extern void mte_spatial_ModelBuilder_set_location(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_ModelBuilder_set_settings")]
  public static extern void mte_spatial_ModelBuilder_set_settings(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Fields of the spatial Model: buildings and geom_dat are exchanged by pointer and handle, id is
  /// an int, import_id, name and the product fields are strings, and site_rotation is a double.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_spatial_Model_buildings_get")]
  public static extern IntPtr mte_spatial_Model_buildings_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Model_buildings_set")]
  public static extern void mte_spatial_Model_buildings_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Model_geom_dat_get")]
  public static extern IntPtr mte_spatial_Model_geom_dat_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Model_geom_dat_set")]
  public static extern void mte_spatial_Model_geom_dat_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Model_id_get")]
  public static extern int mte_spatial_Model_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Model_id_set")]
  public static extern void mte_spatial_Model_id_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Model_import_id_get")]
  public static extern string mte_spatial_Model_import_id_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Model_import_id_set")]
  public static extern void mte_spatial_Model_import_id_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Model_name_get")]
  public static extern string mte_spatial_Model_name_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Model_name_set")]
  public static extern void mte_spatial_Model_name_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Model_product_name_get")]
  public static extern string mte_spatial_Model_product_name_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Model_product_name_set")]
  public static extern void mte_spatial_Model_product_name_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Model_product_version_get")]
  public static extern string mte_spatial_Model_product_version_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Model_product_version_set")]
  public static extern void mte_spatial_Model_product_version_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Model_site_rotation_get")]
  public static extern double mte_spatial_Model_site_rotation_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Model_site_rotation_set")]
  public static extern void mte_spatial_Model_site_rotation_set(HandleRef jarg1, double jarg2);

  /// <summary>
  /// ixrarix.mte.spatial.Space casts this int to ixrarix.mte.geometry.Face.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_spatial_Space_geom_tag_get")]
  public static extern int mte_spatial_Space_geom_tag_get(HandleRef jarg1);

  /// <summary>
  /// Space.name reads this string copy and then checks the pending slot.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_spatial_Space_name_get")]
  public static extern string mte_spatial_Space_name_get(HandleRef jarg1);

  /// <summary>
  /// Space.surfaces wraps the result as a KeyVector with cMemoryOwn false, and returns null for a
  /// zero pointer.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_spatial_Space_surfaces_get")]
  public static extern IntPtr mte_spatial_Space_surfaces_get(HandleRef jarg1);

  /// <summary>
  /// Space.type casts this int to spatial SpaceType without a range check: a 0 from the engine
  /// becomes (SpaceType)0, which is neither LocalShade nor TopographicalShade.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_spatial_Space_type_get")]
  public static extern int mte_spatial_Space_type_get(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_Surface_geom_tag_get")]
  public static extern int mte_spatial_Surface_geom_tag_get(HandleRef jarg1);

  /// <summary>
  /// The proxy setters below are what the write-only properties in Proxies.cs call: enum-typed ones
  /// receive (int)value, and strings a temporary copy.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Building_guid_set")]
  public static extern void mte_spatial_proxies_Building_guid_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Building_name_set")]
  public static extern void mte_spatial_proxies_Building_name_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Location_elevation_set")]
  public static extern void mte_spatial_proxies_Location_elevation_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Location_latitude_set")]
  public static extern void mte_spatial_proxies_Location_latitude_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Location_longitude_set")]
  public static extern void mte_spatial_proxies_Location_longitude_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Model_guid_set")]
  public static extern void mte_spatial_proxies_Model_guid_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Model_name_set")]
  public static extern void mte_spatial_proxies_Model_name_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Model_product_name_set")]
  public static extern void mte_spatial_proxies_Model_product_name_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Model_product_version_set")]
  public static extern void mte_spatial_proxies_Model_product_version_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Model_site_rotation_set")]
  public static extern void mte_spatial_proxies_Model_site_rotation_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Opening_guid_set")]
  public static extern void mte_spatial_proxies_Opening_guid_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Opening_type_set")]
  public static extern void mte_spatial_proxies_Opening_type_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// creation and glue_mode take ints cast from ixrarix.mte.geometry enums; separation_distance and
  /// transition_angle take doubles, and set_carbon_emission_region a bool.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Settings_creation_set")]
  public static extern void mte_spatial_proxies_Settings_creation_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Settings_glue_mode_set")]
  public static extern void mte_spatial_proxies_Settings_glue_mode_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Settings_separation_distance_set")]
  public static extern void mte_spatial_proxies_Settings_separation_distance_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Settings_set_carbon_emission_region_set")]
  public static extern void mte_spatial_proxies_Settings_set_carbon_emission_region_set(HandleRef jarg1, bool jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Settings_transition_angle_set")]
  public static extern void mte_spatial_proxies_Settings_transition_angle_set(HandleRef jarg1, double jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Shade_guid_set")]
  public static extern void mte_spatial_proxies_Shade_guid_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Shade_name_set")]
  public static extern void mte_spatial_proxies_Shade_name_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Shade_type_set")]
  public static extern void mte_spatial_proxies_Shade_type_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Space_guid_set")]
  public static extern void mte_spatial_proxies_Space_guid_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Space_name_set")]
  public static extern void mte_spatial_proxies_Space_name_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Space_type_set")]
  public static extern void mte_spatial_proxies_Space_type_set(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Surface_guid_set")]
  public static extern void mte_spatial_proxies_Surface_guid_set(HandleRef jarg1, string jarg2);

  [DllImport("mte_csharp", EntryPoint="mte_spatial_proxies_Surface_type_set")]
  public static extern void mte_spatial_proxies_Surface_type_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The new_ entries allocate a native object and return its pointer. The proxy and ModelBuilder
  /// constructors wrap the result with cMemoryOwn true, which makes the wrapper responsible for
  /// calling its delete_ entry.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="new_mte_FacetInfo")]
  public static extern IntPtr new_mte_FacetInfo();

  [DllImport("mte_csharp", EntryPoint="new_mte_geometry_GlazingPercent")]
  public static extern IntPtr new_mte_geometry_GlazingPercent();

  [DllImport("mte_csharp", EntryPoint="new_mte_geometry_OrientedRectangle")]
  public static extern IntPtr new_mte_geometry_OrientedRectangle();

  [DllImport("mte_csharp", EntryPoint="new_mte_hvac_ComponentConnections")]
  public static extern IntPtr new_mte_hvac_ComponentConnections();

  [DllImport("mte_csharp", EntryPoint="new_mte_hvac_ComponentConnectionsEx")]
  public static extern IntPtr new_mte_hvac_ComponentConnectionsEx();

  [DllImport("mte_csharp", EntryPoint="new_mte_hvac_ComponentEx")]
  public static extern IntPtr new_mte_hvac_ComponentEx();

  [DllImport("mte_csharp", EntryPoint="new_mte_hvac_ComponentLocation")]
  public static extern IntPtr new_mte_hvac_ComponentLocation();

  [DllImport("mte_csharp", EntryPoint="new_mte_hvac_ComponentXY")]
  public static extern IntPtr new_mte_hvac_ComponentXY();

  [DllImport("mte_csharp", EntryPoint="new_mte_hvac_CondenserConditionData")]
  public static extern IntPtr new_mte_hvac_CondenserConditionData();

  [DllImport("mte_csharp", EntryPoint="new_mte_hvac_CondenserWaterLoop")]
  public static extern IntPtr new_mte_hvac_CondenserWaterLoop();

  [DllImport("mte_csharp", EntryPoint="new_mte_hvac_ConditionData")]
  public static extern IntPtr new_mte_hvac_ConditionData();

  [DllImport("mte_csharp", EntryPoint="new_mte_hvac_Connection")]
  public static extern IntPtr new_mte_hvac_Connection();

  [DllImport("mte_csharp", EntryPoint="new_mte_hvac_RoomAirflows")]
  public static extern IntPtr new_mte_hvac_RoomAirflows();

  [DllImport("mte_csharp", EntryPoint="new_mte_hvac_RoomEx")]
  public static extern IntPtr new_mte_hvac_RoomEx();

  [DllImport("mte_csharp", EntryPoint="new_mte_hvac_RoomUnit")]
  public static extern IntPtr new_mte_hvac_RoomUnit();

  [DllImport("mte_csharp", EntryPoint="new_mte_hvac_RoomUnitRadiator")]
  public static extern IntPtr new_mte_hvac_RoomUnitRadiator();

  [DllImport("mte_csharp", EntryPoint="new_mte_hvac_UnitaryCoolingSystem")]
  public static extern IntPtr new_mte_hvac_UnitaryCoolingSystem();

  [DllImport("mte_csharp", EntryPoint="new_mte_hvac_WaterLoop")]
  public static extern IntPtr new_mte_hvac_WaterLoop();

  [DllImport("mte_csharp", EntryPoint="new_mte_hvac_WaterTemperatures")]
  public static extern IntPtr new_mte_hvac_WaterTemperatures();

  [DllImport("mte_csharp", EntryPoint="new_mte_hvac_Zone")]
  public static extern IntPtr new_mte_hvac_Zone();

  [DllImport("mte_csharp", EntryPoint="new_mte_hvac_ZoneAirflows")]
  public static extern IntPtr new_mte_hvac_ZoneAirflows();

  [DllImport("mte_csharp", EntryPoint="new_mte_hvac_ZoneRoom")]
  public static extern IntPtr new_mte_hvac_ZoneRoom();

  [DllImport("mte_csharp", EntryPoint="new_mte_hvac_ZoneRoomInfo")]
  public static extern IntPtr new_mte_hvac_ZoneRoomInfo();

  [DllImport("mte_csharp", EntryPoint="new_mte_logging_ILogAppender")]
  public static extern IntPtr new_mte_logging_ILogAppender();

  /// <summary>
  /// The one constructor here built from plain values: three doubles, in argument order.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="new_mte_math_Vec3")]
  public static extern IntPtr new_mte_math_Vec3(double jarg1, double jarg2, double jarg3);

  /// <summary>
  /// The DataStore and ModelBuilder constructors take a handle; the ModelBuilder constructor passes
  /// the DataStore pointer to new_mte_spatial_ModelBuilder.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="new_mte_project_DataStore")]
  public static extern IntPtr new_mte_project_DataStore(HandleRef jarg1);

  /// <summary>
  /// The two ConfigBuilder constructors share the same single-handle signature, and the export name
  /// selects between them.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="new_mte_spatial_ConfigBuilder__SWIG_0")]
  public static extern IntPtr new_mte_spatial_ConfigBuilder__SWIG_0(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="new_mte_spatial_ConfigBuilder__SWIG_1")]
  public static extern IntPtr new_mte_spatial_ConfigBuilder__SWIG_1(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="new_mte_spatial_GroupingScheme")]
  public static extern IntPtr new_mte_spatial_GroupingScheme();

  [DllImport("mte_csharp", EntryPoint="new_mte_spatial_Landscape")]
  public static extern IntPtr new_mte_spatial_Landscape();

  [DllImport("mte_csharp", EntryPoint="new_mte_spatial_Model")]
  public static extern IntPtr new_mte_spatial_Model();

  [DllImport("mte_csharp", EntryPoint="new_mte_spatial_ModelBuilder")]
  public static extern IntPtr new_mte_spatial_ModelBuilder(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="new_mte_spatial_proxies_Building")]
  public static extern IntPtr new_mte_spatial_proxies_Building();

  [DllImport("mte_csharp", EntryPoint="new_mte_spatial_proxies_Location")]
  public static extern IntPtr new_mte_spatial_proxies_Location();

  [DllImport("mte_csharp", EntryPoint="new_mte_spatial_proxies_Model")]
  public static extern IntPtr new_mte_spatial_proxies_Model();

  [DllImport("mte_csharp", EntryPoint="new_mte_spatial_proxies_Opening")]
  public static extern IntPtr new_mte_spatial_proxies_Opening();

  [DllImport("mte_csharp", EntryPoint="new_mte_spatial_proxies_Settings")]
  public static extern IntPtr new_mte_spatial_proxies_Settings();

  [DllImport("mte_csharp", EntryPoint="new_mte_spatial_proxies_Shade")]
  public static extern IntPtr new_mte_spatial_proxies_Shade();

  [DllImport("mte_csharp", EntryPoint="new_mte_spatial_proxies_Space")]
  public static extern IntPtr new_mte_spatial_proxies_Space();

  [DllImport("mte_csharp", EntryPoint="new_mte_spatial_proxies_Surface")]
  public static extern IntPtr new_mte_spatial_proxies_Surface();

  [DllImport("mte_csharp", EntryPoint="new_std_Points")]
  public static extern IntPtr new_std_Points();

  /// <summary>
  /// num_tasks returns a uint count and run_tasks an int, both for the handle given.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="num_tasks")]
  public static extern uint num_tasks(HandleRef jarg1);

  /// <summary>
  /// open_project takes a path string and returns a pointer; create_project above takes no
  /// arguments.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="open_project")]
  public static extern IntPtr open_project(string jarg1);

  /// <summary>
  /// String in and string out: the argument is copied in for the call, and the result is copied out
  /// and its native buffer freed by the marshaller.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="probe_xml_type")]
  public static extern string probe_xml_type(string jarg1);

  [DllImport("mte_csharp", EntryPoint="read_shd_file")]
  public static extern IntPtr read_shd_file(string jarg1);

  [DllImport("mte_csharp", EntryPoint="run_tasks")]
  public static extern int run_tasks(HandleRef jarg1);

  /// <summary>
  /// set_datafolder and set_weatherfile_folder take no handle, so the folder they set is not tied
  /// to any object passed here.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="set_datafolder")]
  public static extern bool set_datafolder(string jarg1);

  [DllImport("mte_csharp", EntryPoint="set_weatherfile_folder")]
  public static extern bool set_weatherfile_folder(string jarg1);

  /// <summary>
  /// The shd_ values are read through a call on each use; nothing here caches them.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="shd_invalid_area_get")]
  public static extern double shd_invalid_area_get();

  /// <summary>
  /// shd_no_index_get returns a uint, while the two area values are doubles.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="shd_no_index_get")]
  public static extern uint shd_no_index_get();

  [DllImport("mte_csharp", EntryPoint="shd_zero_area_get")]
  public static extern double shd_zero_area_get();

  [DllImport("mte_csharp", EntryPoint="shutdown_batch_runner")]
  public static extern bool shutdown_batch_runner(HandleRef jarg1);

  /// <summary>
  /// Map iteration uses an opaque iterator passed as a bare IntPtr: create_iterator_begin returns
  /// it, get_next_key takes it and returns an int key, and destroy_iterator takes it back. Because
  /// the iterator is not a HandleRef, its lifetime rests entirely with the caller, who must pass it
  /// to destroy_iterator together with the same map handle.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="std_KeyBuildingMap_create_iterator_begin")]
  public static extern IntPtr std_KeyBuildingMap_create_iterator_begin(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="std_KeyBuildingMap_destroy_iterator")]
  public static extern void std_KeyBuildingMap_destroy_iterator(HandleRef jarg1, IntPtr jarg2);

  [DllImport("mte_csharp", EntryPoint="std_KeyBuildingMap_get_next_key")]
  public static extern int std_KeyBuildingMap_get_next_key(HandleRef jarg1, IntPtr jarg2);

  /// <summary>
  /// getitem takes the same int key type that get_next_key returns, while size returns a uint.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="std_KeyBuildingMap_getitem")]
  public static extern IntPtr std_KeyBuildingMap_getitem(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="std_KeyBuildingMap_size")]
  public static extern uint std_KeyBuildingMap_size(HandleRef jarg1);

  /// <summary>
  /// KeySpaceMap repeats the same five entries; ixrarix.mte.spatial.Building.spaces hands out its
  /// wrapper.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="std_KeySpaceMap_create_iterator_begin")]
  public static extern IntPtr std_KeySpaceMap_create_iterator_begin(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="std_KeySpaceMap_destroy_iterator")]
  public static extern void std_KeySpaceMap_destroy_iterator(HandleRef jarg1, IntPtr jarg2);

  [DllImport("mte_csharp", EntryPoint="std_KeySpaceMap_get_next_key")]
  public static extern int std_KeySpaceMap_get_next_key(HandleRef jarg1, IntPtr jarg2);

  [DllImport("mte_csharp", EntryPoint="std_KeySpaceMap_getitem")]
  public static extern IntPtr std_KeySpaceMap_getitem(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="std_KeySpaceMap_size")]
  public static extern uint std_KeySpaceMap_size(HandleRef jarg1);

  /// <summary>
  /// KeySurfaceMap has only getitem in this list, with no size or iterator entries.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="std_KeySurfaceMap_getitem")]
  public static extern IntPtr std_KeySurfaceMap_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// KeyVector's getitem takes an int index while size returns a uint; an index taken unchecked
  /// from a size of 3000000000 would be -1294967296.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="std_KeyVector_getitem")]
  public static extern int std_KeyVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="std_KeyVector_size")]
  public static extern uint std_KeyVector_size(HandleRef jarg1);

  [DllImport("mte_csharp", EntryPoint="std_ModelVector_getitem")]
  public static extern IntPtr std_ModelVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="std_ModelVector_size")]
  public static extern uint std_ModelVector_size(HandleRef jarg1);

  /// <summary>
  /// Takes the Points handle and a second handle for the item to add.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="std_Points_Add")]
  public static extern void std_Points_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("mte_csharp", EntryPoint="std_SpaceSummaryVector_getitem")]
  public static extern IntPtr std_SpaceSummaryVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport("mte_csharp", EntryPoint="std_SpaceSummaryVector_size")]
  public static extern uint std_SpaceSummaryVector_size(HandleRef jarg1);

  /// <summary>
  /// Takes a path string and a handle, and returns the outcome as a bool.
  /// </summary>
  [DllImport("mte_csharp", EntryPoint="write_shd_to_csv")]
  public static extern bool write_shd_to_csv(string jarg1, HandleRef jarg2);
}

}
