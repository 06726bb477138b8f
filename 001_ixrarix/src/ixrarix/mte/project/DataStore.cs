/*
 * Wraps a native project data store behind a handle, so that managed code can create, read and
 * update its records and settings. Nearly every instance method follows one path: it sends
 * swigCPtr and its converted arguments to a matching mte_csharpPINVOKE entry point. Wrapper-typed
 * arguments go through their own getCPtr, and enums and Key values are cast to int. The native
 * result comes back as a bool, a string, a long cast to Key, or a pointer wrapped in a new object
 * whose ownership flag is true. Calls that take strings or wrapper objects then rethrow any
 * pending native exception. The handle and the swigCMemOwn flag are the shared state: Dispose, the
 * finalizer and swigRelease decide whether the native object is deleted once or handed on, and a
 * disposed instance keeps a zero handle.
 */
namespace ixrarix.mte.project {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Implements IDisposable so callers can free the native object at a known point instead of waiting
/// for the finalizer; the methods below do not check for a zero handle before passing it on.
/// </summary>
public class DataStore : IDisposable {
  /// <summary>
  /// The native pointer, paired with this wrapper in a HandleRef so the wrapper stays reachable
  /// while a native call that received the handle is still running; it is set to a zero handle once
  /// the object is disposed or released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object; Dispose and swigRelease
  /// both clear it before acting, so the native delete can run at most once per wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal entry point for wrapping an existing native pointer; cMemoryOwn decides whether
  /// disposal deletes it, so wrappers over memory owned elsewhere pass false and disposal then only
  /// drops the handle.
  /// </summary>
  internal DataStore(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives other wrappers the handle to pass into native calls; a null DataStore maps to a
  /// HandleRef with IntPtr.Zero, so the native side receives a null pointer rather than the call
  /// throwing NullReferenceException here.
  /// </summary>
  internal static HandleRef getCPtr(DataStore obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership of the native object out of this wrapper: the caller receives the raw
  /// handle and becomes responsible for it, while the wrapper is left disposed with a zero handle.
  /// The copy-style constructor at the end of the class uses this to hand its argument to the
  /// native constructor.
  /// </summary>
  internal static HandleRef swigRelease(DataStore obj) {
    if (obj != null) {
      // Only an owning wrapper can give ownership away; releasing a borrowed pointer would let two
      // parties believe they may delete it, so the call fails with ApplicationException before
      // touching any state.
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      // The handle is captured before Dispose runs, because Dispose replaces swigCPtr with a zero
      // handle and the original pointer would otherwise be lost.
      HandleRef ptr = obj.swigCPtr;
      // Clearing the flag first makes the following Dispose skip the native delete; with the flag
      // still true, the pointer returned to the caller would already be freed.
      obj.swigCMemOwn = false;
      // Dispose here only zeroes the handle and suppresses finalization, so later calls through
      // this wrapper pass a null pointer instead of the transferred one.
      obj.Dispose();
      return ptr;
    } else {
      // A null argument releases nothing and yields the same zero handle that getCPtr gives for
      // null.
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose suppresses finalization; it passes false,
  /// although the cleanup path below does not branch on that value.
  /// </summary>
  ~DataStore() {
    Dispose(false);
  }

  /// <summary>
  /// Frees the native object now if this wrapper owns it; repeated calls are harmless because the
  /// second call finds a zero handle and does nothing.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    // After explicit cleanup the finalizer has nothing left to do, so it is removed from the
    // finalization queue to avoid a second pass through Dispose(false).
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Shared cleanup for Dispose, the finalizer and swigRelease. Overrides in derived classes can
  /// add their own cleanup through this virtual method.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    // Locking on the instance keeps the check of the handle, the flag change and the zeroing
    // together, so two threads disposing at once cannot both reach the native delete.
    lock(this) {
      // A zero handle means the object was already disposed or released; skipping it makes
      // disposal idempotent.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete so that, if the delete call throws, no
          // later cleanup attempt treats the object as still owned.
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_project_DataStore(swigCPtr);
        }
        // The handle is zeroed whether or not the memory was owned: a wrapper over borrowed memory
        // also stops referring to it, and any later method call passes a null pointer to native
        // code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Static and independent of any instance: the native getter returns a long that is cast to Key,
  /// so this value can be compared with keys returned by the instance methods.
  /// </summary>
  public static Key dummy_id {
    get {
      return (Key)mte_csharpPINVOKE.mte_project_DataStore_dummy_id_get();
    } 
  }

  /// <summary>
  /// Asks the native store to write itself under the given file name and returns its success flag;
  /// the filename is marshalled as a managed string.
  /// </summary>
  public bool save_as(string filename) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_save_as(swigCPtr, filename);
    // A native error is recorded as a pending exception rather than thrown across the boundary;
    // checking right after the call rethrows it here, before the bool result could be mistaken for
    // a normal answer.
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the whole vector's handle in one call rather than looping over create_daily_profile, so
  /// the native side sees the batch at once; a null vector becomes a zero handle through getCPtr.
  /// </summary>
  public bool create_daily_profiles(ixrarix.std.DailyProfileVector daily_profiles) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_daily_profiles(swigCPtr, ixrarix.std.DailyProfileVector.getCPtr(daily_profiles));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single-item counterpart of create_daily_profiles; the profile is passed by handle, and the
  /// managed wrapper stays usable after the call.
  /// </summary>
  public bool create_daily_profile(ixrarix.mte.profiles.ProfileDaily daily_profile) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_daily_profile(swigCPtr, ixrarix.mte.profiles.ProfileDaily.getCPtr(daily_profile));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks a daily profile up by its string id. The native call returns a pointer that is wrapped
  /// with its ownership flag true, so the caller should dispose the result; the pending-exception
  /// check runs after wrapping, so a failed lookup throws after the wrapper is built.
  /// </summary>
  public ixrarix.mte.profiles.ProfileDaily get_daily_profile(string id) {
    ixrarix.mte.profiles.ProfileDaily ret = new ixrarix.mte.profiles.ProfileDaily(mte_csharpPINVOKE.mte_project_DataStore_get_daily_profile(swigCPtr, id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns all daily profiles as a new owning vector wrapper. This call takes no string or object
  /// arguments and does not consult the pending-exception queue afterwards.
  /// </summary>
  public ixrarix.std.DailyProfileVector get_daily_profiles() {
    ixrarix.std.DailyProfileVector ret = new ixrarix.std.DailyProfileVector(mte_csharpPINVOKE.mte_project_DataStore_get_daily_profiles(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Batch insert of group profiles by vector handle; the returned bool is the native success flag,
  /// and a pending native exception takes precedence over it.
  /// </summary>
  public bool create_group_profiles(ixrarix.std.ProfileVector profiles) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_group_profiles(swigCPtr, ixrarix.std.ProfileVector.getCPtr(profiles));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts one group profile; the Profile wrapper is only read for its handle, so its managed
  /// lifetime is unchanged by this call.
  /// </summary>
  public bool create_group_profile(ixrarix.mte.profiles.Profile profile) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_group_profile(swigCPtr, ixrarix.mte.profiles.Profile.getCPtr(profile));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetches a group profile by string id into a new owning Profile wrapper, checking for a pending
  /// exception raised during the lookup.
  /// </summary>
  public ixrarix.mte.profiles.Profile get_group_profile(string id) {
    ixrarix.mte.profiles.Profile ret = new ixrarix.mte.profiles.Profile(mte_csharpPINVOKE.mte_project_DataStore_get_group_profile(swigCPtr, id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns every group profile as a new owning ProfileVector; no pending-exception check follows
  /// this call.
  /// </summary>
  public ixrarix.std.ProfileVector get_group_profiles() {
    ixrarix.std.ProfileVector ret = new ixrarix.std.ProfileVector(mte_csharpPINVOKE.mte_project_DataStore_get_group_profiles(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Sends a vector of materials in one native call; the bool reports the native result once any
  /// pending exception has been ruled out.
  /// </summary>
  public bool create_materials(ixrarix.std.MaterialVector materials) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_materials(swigCPtr, ixrarix.std.MaterialVector.getCPtr(materials));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts a single material by handle, with the same pending-exception handling as the batch
  /// form above.
  /// </summary>
  public bool create_material(ixrarix.mte.cdb.Material material) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_material(swigCPtr, ixrarix.mte.cdb.Material.getCPtr(material));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists all materials as a new owning MaterialVector; unlike get_material, there is no id
  /// argument and no exception check.
  /// </summary>
  public ixrarix.std.MaterialVector get_materials() {
    ixrarix.std.MaterialVector ret = new ixrarix.std.MaterialVector(mte_csharpPINVOKE.mte_project_DataStore_get_materials(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Looks up a material by string id; the returned wrapper owns its native object and should be
  /// disposed by the caller.
  /// </summary>
  public ixrarix.mte.cdb.Material get_material(string id) {
    ixrarix.mte.cdb.Material ret = new ixrarix.mte.cdb.Material(mte_csharpPINVOKE.mte_project_DataStore_get_material(swigCPtr, id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch insert of constructions; a null vector reaches native code as a zero handle rather than
  /// failing in managed code.
  /// </summary>
  public bool create_constructions(ixrarix.std.ConstructionVector constructions) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_constructions(swigCPtr, ixrarix.std.ConstructionVector.getCPtr(constructions));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts a single construction through its handle and reports the native success flag.
  /// </summary>
  public bool create_construction(ixrarix.mte.cdb.Construction construction) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_construction(swigCPtr, ixrarix.mte.cdb.Construction.getCPtr(construction));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parameterless overload that reads constructions through a native entry point separate from the
  /// model-filtered overload below, so the two cannot be merged by passing a default key.
  /// </summary>
  public ixrarix.std.ConstructionVector get_constructions() {
    ixrarix.std.ConstructionVector ret = new ixrarix.std.ConstructionVector(mte_csharpPINVOKE.mte_project_DataStore_get_constructions__SWIG_0(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Model-filtered overload: the Key is cast to int for the native call, and the result is a new
  /// owning vector.
  /// </summary>
  public ixrarix.std.ConstructionVector get_constructions(Key model_id) {
    ixrarix.std.ConstructionVector ret = new ixrarix.std.ConstructionVector(mte_csharpPINVOKE.mte_project_DataStore_get_constructions__SWIG_1(swigCPtr, (int)model_id), true);
    return ret;
  }

  /// <summary>
  /// Fetches one construction by string id into an owning wrapper, rethrowing any pending native
  /// exception from the lookup.
  /// </summary>
  public ixrarix.mte.cdb.Construction get_construction(string id) {
    ixrarix.mte.cdb.Construction ret = new ixrarix.mte.cdb.Construction(mte_csharpPINVOKE.mte_project_DataStore_get_construction(swigCPtr, id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the layers of the construction named by con_id as a new owning vector; errors from the
  /// string lookup surface as a rethrown pending exception.
  /// </summary>
  public ixrarix.std.ConstructionLayerVector get_construction_layers(string con_id) {
    ixrarix.std.ConstructionLayerVector ret = new ixrarix.std.ConstructionLayerVector(mte_csharpPINVOKE.mte_project_DataStore_get_construction_layers(swigCPtr, con_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same lookup key as get_construction_layers, but the native entry point returns a SurfaceVector
  /// for the construction id.
  /// </summary>
  public ixrarix.std.SurfaceVector get_radiance_surfaces(string con_id) {
    ixrarix.std.SurfaceVector ret = new ixrarix.std.SurfaceVector(mte_csharpPINVOKE.mte_project_DataStore_get_radiance_surfaces(swigCPtr, con_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the materials linked to a construction id as a MaterialVector, a different query from
  /// get_materials, which ignores constructions.
  /// </summary>
  public ixrarix.std.MaterialVector get_construction_materials(string con_id) {
    ixrarix.std.MaterialVector ret = new ixrarix.std.MaterialVector(mte_csharpPINVOKE.mte_project_DataStore_get_construction_materials(swigCPtr, con_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Updates the external shading of the construction named by construction_id; the shading object
  /// travels by handle and the bool is the native result.
  /// </summary>
  public bool update_external_shading(string construction_id, ixrarix.mte.cdb.ExternalShading external_shading) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_update_external_shading(swigCPtr, construction_id, ixrarix.mte.cdb.ExternalShading.getCPtr(external_shading));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch insert of energy sources by vector handle, followed by the pending-exception check.
  /// </summary>
  public bool create_energy_sources(ixrarix.std.SourceVector sources) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_energy_sources(swigCPtr, ixrarix.std.SourceVector.getCPtr(sources));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts a single EnergySource; combined with get_energy_sources this gives the create and read
  /// path for sources.
  /// </summary>
  public bool create_energy_source(ixrarix.mte.fuels.EnergySource source) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_energy_source(swigCPtr, ixrarix.mte.fuels.EnergySource.getCPtr(source));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a meter from a fuel, cast to int, and a path string; the native long result is cast to
  /// Key and is the identifier that get_meter and the meter lookups use.
  /// </summary>
  public Key create_meter_path(ixrarix.mte.fuels.Fuel fuel, string path) {
    long ret = mte_csharpPINVOKE.mte_project_DataStore_create_meter_path(swigCPtr, (int)fuel, path);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (Key)ret;
  }

  /// <summary>
  /// Creates a named meter whose path is given as a vector of unsigned ints instead of a string;
  /// the new meter's key comes back as a long cast to Key.
  /// </summary>
  public Key create_meter(ixrarix.mte.fuels.Fuel fuel, string name, ixrarix.std.UIntVector path) {
    long ret = mte_csharpPINVOKE.mte_project_DataStore_create_meter(swigCPtr, (int)fuel, name, ixrarix.std.UIntVector.getCPtr(path));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (Key)ret;
  }

  /// <summary>
  /// Reverse of create_meter: the same fuel and UIntVector path yield the meter's key, so callers
  /// can find an existing meter before creating a duplicate.
  /// </summary>
  public Key get_id_for_meter(ixrarix.mte.fuels.Fuel fuel, ixrarix.std.UIntVector path) {
    long ret = mte_csharpPINVOKE.mte_project_DataStore_get_id_for_meter(swigCPtr, (int)fuel, ixrarix.std.UIntVector.getCPtr(path));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (Key)ret;
  }

  /// <summary>
  /// String-path counterpart of get_id_for_meter, matching create_meter_path the way the previous
  /// method matches create_meter.
  /// </summary>
  public Key get_id_for_meter_path(ixrarix.mte.fuels.Fuel fuel, string path) {
    long ret = mte_csharpPINVOKE.mte_project_DataStore_get_id_for_meter_path(swigCPtr, (int)fuel, path);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (Key)ret;
  }

  /// <summary>
  /// Creates a fuel region from nation and region strings and returns its key, converted from the
  /// native long.
  /// </summary>
  public Key create_fuel_region(string nation, string region) {
    long ret = mte_csharpPINVOKE.mte_project_DataStore_create_fuel_region(swigCPtr, nation, region);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (Key)ret;
  }

  /// <summary>
  /// Looks up the key of an existing fuel region by the same two strings, so a caller can check
  /// before calling create_fuel_region.
  /// </summary>
  public Key get_id_for_fuel_region(string nation, string region) {
    long ret = mte_csharpPINVOKE.mte_project_DataStore_get_id_for_fuel_region(swigCPtr, nation, region);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (Key)ret;
  }

  /// <summary>
  /// Sets the description of the given fuel; the fuel enum is passed as its int value.
  /// </summary>
  public bool update_fuel_name(ixrarix.mte.fuels.Fuel fuel, string description) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_update_fuel_name(swigCPtr, (int)fuel, description);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the emission factors for a fuel nation key as an owning map wrapper; the key is cast to
  /// int and no exception check follows.
  /// </summary>
  public ixrarix.std.FuelEmissionsMap get_fuel_emission_factors(Key fuel_nation) {
    ixrarix.std.FuelEmissionsMap ret = new ixrarix.std.FuelEmissionsMap(mte_csharpPINVOKE.mte_project_DataStore_get_fuel_emission_factors(swigCPtr, (int)fuel_nation), true);
    return ret;
  }

  /// <summary>
  /// Writes a whole emissions map for a fuel nation key, the write counterpart of
  /// get_fuel_emission_factors.
  /// </summary>
  public bool set_fuel_emission_factors(Key fuel_nation, ixrarix.std.FuelEmissionsMap emissions) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_set_fuel_emission_factors(swigCPtr, (int)fuel_nation, ixrarix.std.FuelEmissionsMap.getCPtr(emissions));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets off-template emission factors for one fuel; reset_fuel_off_template_emissions below
  /// reverses this per fuel.
  /// </summary>
  public bool set_fuel_off_template_emissions(ixrarix.mte.fuels.Fuel fuel, ixrarix.mte.fuels.FuelEmissionFactors emissions) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_set_fuel_off_template_emissions(swigCPtr, (int)fuel, ixrarix.mte.fuels.FuelEmissionFactors.getCPtr(emissions));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes only the fuel enum, cast to int, and returns the native flag without a pending-exception
  /// check.
  /// </summary>
  public bool reset_fuel_off_template_emissions(ixrarix.mte.fuels.Fuel fuel) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_reset_fuel_off_template_emissions(swigCPtr, (int)fuel);
    return ret;
  }

  /// <summary>
  /// Returns all energy sources as an owning SourceVector; pairs with create_energy_sources.
  /// </summary>
  public ixrarix.std.SourceVector get_energy_sources() {
    ixrarix.std.SourceVector ret = new ixrarix.std.SourceVector(mte_csharpPINVOKE.mte_project_DataStore_get_energy_sources(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Fetches a meter by the Key that create_meter or create_meter_path returned; the result wrapper
  /// owns its native object.
  /// </summary>
  public ixrarix.mte.fuels.EnergyMeter get_meter(Key meter_id) {
    ixrarix.mte.fuels.EnergyMeter ret = new ixrarix.mte.fuels.EnergyMeter(mte_csharpPINVOKE.mte_project_DataStore_get_meter(swigCPtr, (int)meter_id), true);
    return ret;
  }

  /// <summary>
  /// Returns a meter for the given fuel through a separate native entry point; which meter counts
  /// as first is decided natively.
  /// </summary>
  public ixrarix.mte.fuels.EnergyMeter get_first_meter(ixrarix.mte.fuels.Fuel fuel) {
    ixrarix.mte.fuels.EnergyMeter ret = new ixrarix.mte.fuels.EnergyMeter(mte_csharpPINVOKE.mte_project_DataStore_get_first_meter(swigCPtr, (int)fuel), true);
    return ret;
  }

  /// <summary>
  /// Batch insert of systems by vector handle, followed by the pending-exception check.
  /// </summary>
  public bool create_apache_systems(ixrarix.std.ApSysVector systems) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_apache_systems(swigCPtr, ixrarix.std.ApSysVector.getCPtr(systems));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts one system through its handle and reports the native success flag.
  /// </summary>
  public bool create_apache_system(ixrarix.mte.apsys.ApacheSystem system) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_apache_system(swigCPtr, ixrarix.mte.apsys.ApacheSystem.getCPtr(system));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload taking a system id string; this one checks for a pending exception after the call,
  /// unlike the parameterless overload below.
  /// </summary>
  public ixrarix.std.ApSysVector get_apache_systems(string optional_system_id) {
    ixrarix.std.ApSysVector ret = new ixrarix.std.ApSysVector(mte_csharpPINVOKE.mte_project_DataStore_get_apache_systems__SWIG_0(swigCPtr, optional_system_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parameterless overload with its own native entry point; it returns a new owning vector and
  /// skips the pending-exception check.
  /// </summary>
  public ixrarix.std.ApSysVector get_apache_systems() {
    ixrarix.std.ApSysVector ret = new ixrarix.std.ApSysVector(mte_csharpPINVOKE.mte_project_DataStore_get_apache_systems__SWIG_1(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Batch insert of air exchanges; the single-item form is create_air_exchange just below.
  /// </summary>
  public bool create_air_exchanges(ixrarix.std.AirExchangeVector airexchanges) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_air_exchanges(swigCPtr, ixrarix.std.AirExchangeVector.getCPtr(airexchanges));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts one AirExchange, which can later be linked to a space with
  /// assign_air_exchange_to_space.
  /// </summary>
  public bool create_air_exchange(ixrarix.mte.thermal.AirExchange airexchange) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_air_exchange(swigCPtr, ixrarix.mte.thermal.AirExchange.getCPtr(airexchange));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch insert of internal gains by vector handle.
  /// </summary>
  public bool create_internal_gains(ixrarix.std.InternalGainVector gains) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_internal_gains(swigCPtr, ixrarix.std.InternalGainVector.getCPtr(gains));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts one InternalGain; linking it to a space is a separate call,
  /// assign_internal_gain_to_space.
  /// </summary>
  public bool create_internal_gain(ixrarix.mte.thermal.InternalGain gain) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_internal_gain(swigCPtr, ixrarix.mte.thermal.InternalGain.getCPtr(gain));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch insert of thermal templates; the vector's element type is the same SpaceThermalData that
  /// create_thermal_template takes singly.
  /// </summary>
  public bool create_thermal_templates(ixrarix.std.SpaceTemplateVector thermaltemplates) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_thermal_templates(swigCPtr, ixrarix.std.SpaceTemplateVector.getCPtr(thermaltemplates));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool create_thermal_template(ixrarix.mte.thermal.SpaceThermalData thermaltemplate) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_thermal_template(swigCPtr, ixrarix.mte.thermal.SpaceThermalData.getCPtr(thermaltemplate));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns all thermal templates as an owning vector; no argument, so no pending-exception check
  /// follows.
  /// </summary>
  public ixrarix.std.SpaceTemplateVector get_thermal_templates() {
    ixrarix.std.SpaceTemplateVector ret = new ixrarix.std.SpaceTemplateVector(mte_csharpPINVOKE.mte_project_DataStore_get_thermal_templates(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Looks up a template by string id; the same SpaceThermalData type is returned by
  /// get_thermal_space_data, which is keyed by space instead.
  /// </summary>
  public ixrarix.mte.thermal.SpaceThermalData get_thermal_template(string template_id) {
    ixrarix.mte.thermal.SpaceThermalData ret = new ixrarix.mte.thermal.SpaceThermalData(mte_csharpPINVOKE.mte_project_DataStore_get_thermal_template(swigCPtr, template_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the thermal data for a space key; the key is passed as int and the result is an owning
  /// wrapper with no exception check.
  /// </summary>
  public ixrarix.mte.thermal.SpaceThermalData get_thermal_space_data(Key space_id) {
    ixrarix.mte.thermal.SpaceThermalData ret = new ixrarix.mte.thermal.SpaceThermalData(mte_csharpPINVOKE.mte_project_DataStore_get_thermal_space_data(swigCPtr, (int)space_id), true);
    return ret;
  }

  /// <summary>
  /// Returns an ApacheSystems wrapper for a space key; get_apache_systems_for_template answers the
  /// same question for a template id.
  /// </summary>
  public ApacheSystems get_apache_systems_for_space(Key space_id) {
    ApacheSystems ret = new ApacheSystems(mte_csharpPINVOKE.mte_project_DataStore_get_apache_systems_for_space(swigCPtr, (int)space_id), true);
    return ret;
  }

  /// <summary>
  /// Template-id variant of the previous method; the string argument is why a pending-exception
  /// check follows this call.
  /// </summary>
  public ApacheSystems get_apache_systems_for_template(string template_id) {
    ApacheSystems ret = new ApacheSystems(mte_csharpPINVOKE.mte_project_DataStore_get_apache_systems_for_template(swigCPtr, template_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Needs both the exchange's string id and a space key, so the same exchange id can resolve
  /// differently per space.
  /// </summary>
  public ixrarix.mte.thermal.AirExchange get_air_exchange(string id, Key space_id) {
    ixrarix.mte.thermal.AirExchange ret = new ixrarix.mte.thermal.AirExchange(mte_csharpPINVOKE.mte_project_DataStore_get_air_exchange(swigCPtr, id, (int)space_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns only the string ids of exchanges for a space, which can be fed back into
  /// get_air_exchange together with the same space key.
  /// </summary>
  public ixrarix.std.StringVector get_air_exchanges_for_space(Key space_id) {
    ixrarix.std.StringVector ret = new ixrarix.std.StringVector(mte_csharpPINVOKE.mte_project_DataStore_get_air_exchanges_for_space(swigCPtr, (int)space_id), true);
    return ret;
  }

  /// <summary>
  /// Like get_air_exchanges_for_space but returns id-and-type entries, saving a separate lookup per
  /// id.
  /// </summary>
  public ixrarix.std.AirExchangeIdTypeVector get_air_exchange_id_types_for_space(Key space_id) {
    ixrarix.std.AirExchangeIdTypeVector ret = new ixrarix.std.AirExchangeIdTypeVector(mte_csharpPINVOKE.mte_project_DataStore_get_air_exchange_id_types_for_space(swigCPtr, (int)space_id), true);
    return ret;
  }

  /// <summary>
  /// Updates the maximum air change rate of one exchange in one space; units is an enum cast to
  /// int, so value is read in those units.
  /// </summary>
  public bool update_air_exchange_max_air_change_rate(string ae_id, Key space_id, double value, ixrarix.mte.thermal.FlowrateUnits units) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_update_air_exchange_max_air_change_rate(swigCPtr, ae_id, (int)space_id, value, (int)units);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Points an air exchange in one space at an adjacent space; both keys are cast to int for the
  /// native call.
  /// </summary>
  public bool update_air_exchange_adjacent_space(string ae_id, Key space_id, Key adj_space_id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_update_air_exchange_adjacent_space(swigCPtr, ae_id, (int)space_id, (int)adj_space_id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetches one internal gain by string id within a space key, mirroring get_air_exchange.
  /// </summary>
  public ixrarix.mte.thermal.InternalGain get_internal_gain(string id, Key space_id) {
    ixrarix.mte.thermal.InternalGain ret = new ixrarix.mte.thermal.InternalGain(mte_csharpPINVOKE.mte_project_DataStore_get_internal_gain(swigCPtr, id, (int)space_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists the string ids of the gains assigned to a space; each can be passed to get_internal_gain
  /// with the same space key.
  /// </summary>
  public ixrarix.std.StringVector get_internal_gains_for_space(Key space_id) {
    ixrarix.std.StringVector ret = new ixrarix.std.StringVector(mte_csharpPINVOKE.mte_project_DataStore_get_internal_gains_for_space(swigCPtr, (int)space_id), true);
    return ret;
  }

  /// <summary>
  /// Returns id-and-type entries for a space's gains instead of bare ids.
  /// </summary>
  public ixrarix.std.InternalGainIdTypeVector get_internal_gains_id_types_for_space(Key space_id) {
    ixrarix.std.InternalGainIdTypeVector ret = new ixrarix.std.InternalGainIdTypeVector(mte_csharpPINVOKE.mte_project_DataStore_get_internal_gains_id_types_for_space(swigCPtr, (int)space_id), true);
    return ret;
  }

  /// <summary>
  /// Writes several gain power values for one gain in one space in a single native call;
  /// units_index is passed through as a plain int with no enum conversion.
  /// </summary>
  public bool update_internal_gain_powers(string gain_id, Key space_id, double sensible, double latent, double power_consumption, double illuminance, double installed_power_density, int units_index) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_update_internal_gain_powers(swigCPtr, gain_id, (int)space_id, sensible, latent, power_consumption, illuminance, installed_power_density, units_index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets occupancy for a gain in a space; like update_internal_gain_powers it carries a raw
  /// units_index.
  /// </summary>
  public bool update_internal_gain_occupancy(string gain_id, Key space_id, double occupancy, int units_index) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_update_internal_gain_occupancy(swigCPtr, gain_id, (int)space_id, occupancy, units_index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Links a gain in a space to a meter key, such as one returned by create_meter; all three
  /// identifiers are passed through unchanged apart from the key casts.
  /// </summary>
  public bool update_internal_gain_meter(string gain_id, Key space_id, Key meter_id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_update_internal_gain_meter(swigCPtr, gain_id, (int)space_id, (int)meter_id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Links an exchange created earlier to a space; the returned bool is the native result.
  /// </summary>
  public bool assign_air_exchange_to_space(string air_exchange_id, Key space_id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_assign_air_exchange_to_space(swigCPtr, air_exchange_id, (int)space_id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gain counterpart of assign_air_exchange_to_space.
  /// </summary>
  public bool assign_internal_gain_to_space(string gain_id, Key space_id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_assign_internal_gain_to_space(swigCPtr, gain_id, (int)space_id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the default internal gain mapping as an owning map wrapper, the read side of
  /// set_default_internal_gains.
  /// </summary>
  public ixrarix.std.IntGainIdStringMap get_default_internal_gains() {
    ixrarix.std.IntGainIdStringMap ret = new ixrarix.std.IntGainIdStringMap(mte_csharpPINVOKE.mte_project_DataStore_get_default_internal_gains(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Replaces the default internal gain mapping with the given map, passed by handle.
  /// </summary>
  public bool set_default_internal_gains(ixrarix.std.IntGainIdStringMap default_internal_gain_ids) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_set_default_internal_gains(swigCPtr, ixrarix.std.IntGainIdStringMap.getCPtr(default_internal_gain_ids));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Read side of set_default_air_exchanges; no exception check because no argument is marshalled.
  /// </summary>
  public ixrarix.std.AirExchIdStringMap get_default_air_exchanges() {
    ixrarix.std.AirExchIdStringMap ret = new ixrarix.std.AirExchIdStringMap(mte_csharpPINVOKE.mte_project_DataStore_get_default_air_exchanges(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Writes the default air exchange mapping, by handle, and rethrows any pending native exception.
  /// </summary>
  public bool set_default_air_exchanges(ixrarix.std.AirExchIdStringMap default_ae_ids) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_set_default_air_exchanges(swigCPtr, ixrarix.std.AirExchIdStringMap.getCPtr(default_ae_ids));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch insert of pv types; has_pv_type below lets callers test for an id before inserting.
  /// </summary>
  public bool create_pv_types(ixrarix.std.PvTypeVector types) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_pv_types(swigCPtr, ixrarix.std.PvTypeVector.getCPtr(types));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch insert of pv panels; there is no single-item form in this class.
  /// </summary>
  public bool create_pv_panels(ixrarix.std.PvPanelVector panels) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_pv_panels(swigCPtr, ixrarix.std.PvPanelVector.getCPtr(panels));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Existence test by string id; it returns false rather than throwing when the id is unknown only
  /// if the native side reports it that way, and any pending exception is rethrown.
  /// </summary>
  public bool has_pv_type(string id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_has_pv_type(swigCPtr, id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetches a pv type by id into an owning wrapper; pairing it with has_pv_type avoids relying on
  /// the lookup's failure behaviour.
  /// </summary>
  public ixrarix.mte.renewables.PVType get_pv_type(string id) {
    ixrarix.mte.renewables.PVType ret = new ixrarix.mte.renewables.PVType(mte_csharpPINVOKE.mte_project_DataStore_get_pv_type(swigCPtr, id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetches a pv panel by id into an owning wrapper, with the same exception handling as
  /// get_pv_type.
  /// </summary>
  public ixrarix.mte.renewables.PVPanel get_pv_panel(string id) {
    ixrarix.mte.renewables.PVPanel ret = new ixrarix.mte.renewables.PVPanel(mte_csharpPINVOKE.mte_project_DataStore_get_pv_panel(swigCPtr, id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parameterless overload reading all pv types through its own native entry point.
  /// </summary>
  public ixrarix.std.PvTypeVector get_pv_types() {
    ixrarix.std.PvTypeVector ret = new ixrarix.std.PvTypeVector(mte_csharpPINVOKE.mte_project_DataStore_get_pv_types__SWIG_0(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Model-filtered overload; the model key is cast to int, and this overload, like the
  /// parameterless one, has no exception check.
  /// </summary>
  public ixrarix.std.PvTypeVector get_pv_types(Key model_id) {
    ixrarix.std.PvTypeVector ret = new ixrarix.std.PvTypeVector(mte_csharpPINVOKE.mte_project_DataStore_get_pv_types__SWIG_1(swigCPtr, (int)model_id), true);
    return ret;
  }

  /// <summary>
  /// Returns the pv panels for a model key; there is no unfiltered overload for panels.
  /// </summary>
  public ixrarix.std.PvPanelVector get_pv_panels(Key model_id) {
    ixrarix.std.PvPanelVector ret = new ixrarix.std.PvPanelVector(mte_csharpPINVOKE.mte_project_DataStore_get_pv_panels(swigCPtr, (int)model_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts a Wind object; update_wind takes the same type, so create and update can share one
  /// prepared object.
  /// </summary>
  public bool create_wind(ixrarix.mte.renewables.Wind wind) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_wind(swigCPtr, ixrarix.mte.renewables.Wind.getCPtr(wind));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the Wind object for a model key into an owning wrapper.
  /// </summary>
  public ixrarix.mte.renewables.Wind get_wind(Key model_id) {
    ixrarix.mte.renewables.Wind ret = new ixrarix.mte.renewables.Wind(mte_csharpPINVOKE.mte_project_DataStore_get_wind(swigCPtr, (int)model_id), true);
    return ret;
  }

  /// <summary>
  /// Writes changes to an existing Wind object through its handle; the object is identified by its
  /// own contents, since no key is passed.
  /// </summary>
  public bool update_wind(ixrarix.mte.renewables.Wind wind) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_update_wind(swigCPtr, ixrarix.mte.renewables.Wind.getCPtr(wind));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts a CHP object by handle; get_chp and update_chp complete the same pattern as Wind.
  /// </summary>
  public bool create_chp(ixrarix.mte.renewables.CHP chp) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_chp(swigCPtr, ixrarix.mte.renewables.CHP.getCPtr(chp));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the CHP object for a model key into an owning wrapper.
  /// </summary>
  public ixrarix.mte.renewables.CHP get_chp(Key model_id) {
    ixrarix.mte.renewables.CHP ret = new ixrarix.mte.renewables.CHP(mte_csharpPINVOKE.mte_project_DataStore_get_chp(swigCPtr, (int)model_id), true);
    return ret;
  }

  /// <summary>
  /// Updates a CHP object through its handle, with no separate key argument.
  /// </summary>
  public bool update_chp(ixrarix.mte.renewables.CHP chp) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_update_chp(swigCPtr, ixrarix.mte.renewables.CHP.getCPtr(chp));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts a spatial Model by handle; get_model and get_model_info both read models back by key.
  /// </summary>
  public bool create_model(ixrarix.mte.spatial.Model model) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_model(swigCPtr, ixrarix.mte.spatial.Model.getCPtr(model));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads a full Model by key; compare get_model_info, which uses a different native entry point
  /// returning the same type.
  /// </summary>
  public ixrarix.mte.spatial.Model get_model(Key id) {
    ixrarix.mte.spatial.Model ret = new ixrarix.mte.spatial.Model(mte_csharpPINVOKE.mte_project_DataStore_get_model(swigCPtr, (int)id), true);
    return ret;
  }

  /// <summary>
  /// Returns every model as an owning vector; for ids alone get_model_ids is cheaper to consume.
  /// </summary>
  public ixrarix.std.ModelVector get_models() {
    ixrarix.std.ModelVector ret = new ixrarix.std.ModelVector(mte_csharpPINVOKE.mte_project_DataStore_get_models(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Returns only model keys, which can be passed to get_model or to any model-keyed method.
  /// </summary>
  public ixrarix.std.KeyVector get_model_ids() {
    ixrarix.std.KeyVector ret = new ixrarix.std.KeyVector(mte_csharpPINVOKE.mte_project_DataStore_get_model_ids(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Returns a map from model key to name, for listings that need both without loading each Model.
  /// </summary>
  public ixrarix.std.KeyStringMap get_model_ids_names() {
    ixrarix.std.KeyStringMap ret = new ixrarix.std.KeyStringMap(mte_csharpPINVOKE.mte_project_DataStore_get_model_ids_names(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Copies the model identified by source_model_id under clone_name and returns the new model's
  /// key, converted from the native long.
  /// </summary>
  public Key clone_model(Key source_model_id, string clone_name) {
    long ret = mte_csharpPINVOKE.mte_project_DataStore_clone_model(swigCPtr, (int)source_model_id, clone_name);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (Key)ret;
  }

  /// <summary>
  /// Deletes a model by key and returns the native flag; no pending-exception check follows.
  /// </summary>
  public bool delete_model(Key id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_delete_model(swigCPtr, (int)id);
    return ret;
  }

  /// <summary>
  /// Inserts one translucent shade; the batch form follows.
  /// </summary>
  public bool create_translucent_shade(ixrarix.mte.spatial.TranslucentShade translucent_shade) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_translucent_shade(swigCPtr, ixrarix.mte.spatial.TranslucentShade.getCPtr(translucent_shade));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch insert of translucent shades by vector handle.
  /// </summary>
  public bool create_translucent_shades(ixrarix.std.TranslucentShadeVector translucent_shades) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_translucent_shades(swigCPtr, ixrarix.std.TranslucentShadeVector.getCPtr(translucent_shades));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads a translucent shade by its key into an owning wrapper.
  /// </summary>
  public ixrarix.mte.spatial.TranslucentShade get_translucent_shade(Key id) {
    ixrarix.mte.spatial.TranslucentShade ret = new ixrarix.mte.spatial.TranslucentShade(mte_csharpPINVOKE.mte_project_DataStore_get_translucent_shade(swigCPtr, (int)id), true);
    return ret;
  }

  /// <summary>
  /// Trees are stored under a model key, so the same key must be passed to get_trees to read them
  /// back.
  /// </summary>
  public bool create_trees(Key model_id, ixrarix.std.TreeVector trees) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_trees(swigCPtr, (int)model_id, ixrarix.std.TreeVector.getCPtr(trees));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the trees stored under a model key.
  /// </summary>
  public ixrarix.std.TreeVector get_trees(Key model_id) {
    ixrarix.std.TreeVector ret = new ixrarix.std.TreeVector(mte_csharpPINVOKE.mte_project_DataStore_get_trees(swigCPtr, (int)model_id), true);
    return ret;
  }

  /// <summary>
  /// Stores landscapes under a model key, mirroring create_trees.
  /// </summary>
  public bool create_landscapes(Key model_id, ixrarix.std.LandscapeVector landscapes) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_landscapes(swigCPtr, (int)model_id, ixrarix.std.LandscapeVector.getCPtr(landscapes));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the landscapes stored under a model key.
  /// </summary>
  public ixrarix.std.LandscapeVector get_landscapes(Key model_id) {
    ixrarix.std.LandscapeVector ret = new ixrarix.std.LandscapeVector(mte_csharpPINVOKE.mte_project_DataStore_get_landscapes(swigCPtr, (int)model_id), true);
    return ret;
  }

  /// <summary>
  /// Stores spatial pv panels under a model key; these differ from the project-level panels of
  /// create_pv_panels.
  /// </summary>
  public bool create_spatial_pv_panels(Key model_id, ixrarix.std.SpatialPVPanelVector pv_panels) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_spatial_pv_panels(swigCPtr, (int)model_id, ixrarix.std.SpatialPVPanelVector.getCPtr(pv_panels));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the spatial pv panels stored under a model key.
  /// </summary>
  public ixrarix.std.SpatialPVPanelVector get_spatial_pv_panels(Key model_id) {
    ixrarix.std.SpatialPVPanelVector ret = new ixrarix.std.SpatialPVPanelVector(mte_csharpPINVOKE.mte_project_DataStore_get_spatial_pv_panels(swigCPtr, (int)model_id), true);
    return ret;
  }

  /// <summary>
  /// Same return type as get_model but a separate native entry point, so the two may fill the Model
  /// differently.
  /// </summary>
  public ixrarix.mte.spatial.Model get_model_info(Key model_id) {
    ixrarix.mte.spatial.Model ret = new ixrarix.mte.spatial.Model(mte_csharpPINVOKE.mte_project_DataStore_get_model_info(swigCPtr, (int)model_id), true);
    return ret;
  }

  /// <summary>
  /// Returns the model's geometry as raw bytes in an owning ByteVector; this class does not
  /// interpret them.
  /// </summary>
  public ixrarix.std.ByteVector get_geometry_data(Key model_id) {
    ixrarix.std.ByteVector ret = new ixrarix.std.ByteVector(mte_csharpPINVOKE.mte_project_DataStore_get_geometry_data(swigCPtr, (int)model_id), true);
    return ret;
  }

  /// <summary>
  /// Returns building information entries for a model key.
  /// </summary>
  public ixrarix.std.BuildingInfoVector get_buildings_info(Key model_id) {
    ixrarix.std.BuildingInfoVector ret = new ixrarix.std.BuildingInfoVector(mte_csharpPINVOKE.mte_project_DataStore_get_buildings_info(swigCPtr, (int)model_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts a grouping scheme by handle; get_grouping_schemes reads them back.
  /// </summary>
  public bool create_grouping_scheme(ixrarix.mte.spatial.GroupingScheme grouping_scheme) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_grouping_scheme(swigCPtr, ixrarix.mte.spatial.GroupingScheme.getCPtr(grouping_scheme));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds a space to a space group by their keys and returns the native flag without an exception
  /// check.
  /// </summary>
  public bool add_space_to_space_group(Key space_id, Key space_group_id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_add_space_to_space_group(swigCPtr, (int)space_id, (int)space_group_id);
    return ret;
  }

  /// <summary>
  /// Lists the space keys in a group, the read side of add_space_to_space_group.
  /// </summary>
  public ixrarix.std.KeyVector get_space_ids_in_space_group(Key space_group_id) {
    ixrarix.std.KeyVector ret = new ixrarix.std.KeyVector(mte_csharpPINVOKE.mte_project_DataStore_get_space_ids_in_space_group(swigCPtr, (int)space_group_id), true);
    return ret;
  }

  /// <summary>
  /// Returns all grouping schemes as an owning array wrapper.
  /// </summary>
  public ixrarix.std.GroupingSchemeArray get_grouping_schemes() {
    ixrarix.std.GroupingSchemeArray ret = new ixrarix.std.GroupingSchemeArray(mte_csharpPINVOKE.mte_project_DataStore_get_grouping_schemes(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Batch insert of pressure coefficients by vector handle.
  /// </summary>
  public bool create_pressure_coefficients(ixrarix.std.PressureCoefficientsVector pressure_coefficients) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_pressure_coefficients(swigCPtr, ixrarix.std.PressureCoefficientsVector.getCPtr(pressure_coefficients));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single insert; the parameter name is plural but it carries one PressureCoefficients object.
  /// </summary>
  public bool create_pressure_coefficient(ixrarix.mte.macroflo.PressureCoefficients pressure_coefficients) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_pressure_coefficient(swigCPtr, ixrarix.mte.macroflo.PressureCoefficients.getCPtr(pressure_coefficients));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns all pressure coefficients as an owning vector.
  /// </summary>
  public ixrarix.std.PressureCoefficientsVector get_pressure_coefficients() {
    ixrarix.std.PressureCoefficientsVector ret = new ixrarix.std.PressureCoefficientsVector(mte_csharpPINVOKE.mte_project_DataStore_get_pressure_coefficients(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Batch insert of openings; delete_macroflo_openings removes them by string id.
  /// </summary>
  public bool create_macroflo_openings(ixrarix.std.MacrofloOpeningVector macroflo_openings) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_macroflo_openings(swigCPtr, ixrarix.std.MacrofloOpeningVector.getCPtr(macroflo_openings));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts one opening, later found by get_macroflo_opening through its string id.
  /// </summary>
  public bool create_macroflo_opening(ixrarix.mte.macroflo.MacrofloOpening macroflo_opening) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_macroflo_opening(swigCPtr, ixrarix.mte.macroflo.MacrofloOpening.getCPtr(macroflo_opening));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns every opening as an owning vector wrapper.
  /// </summary>
  public ixrarix.std.MacrofloOpeningVector get_macroflo_openings() {
    ixrarix.std.MacrofloOpeningVector ret = new ixrarix.std.MacrofloOpeningVector(mte_csharpPINVOKE.mte_project_DataStore_get_macroflo_openings(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Fetches one opening by string id, rethrowing any pending native exception.
  /// </summary>
  public ixrarix.mte.macroflo.MacrofloOpening get_macroflo_opening(string macroflo_opening_id) {
    ixrarix.mte.macroflo.MacrofloOpening ret = new ixrarix.mte.macroflo.MacrofloOpening(mte_csharpPINVOKE.mte_project_DataStore_get_macroflo_opening(swigCPtr, macroflo_opening_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Assigns the opening type named by id to each key in the openings vector in one native call.
  /// </summary>
  public bool assign_macroflo_opening(string macroflo_opening_id, ixrarix.std.KeyVector openings) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_assign_macroflo_opening(swigCPtr, macroflo_opening_id, ixrarix.std.KeyVector.getCPtr(openings));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Deletes openings by a vector of string ids, passed by handle.
  /// </summary>
  public bool delete_macroflo_openings(ixrarix.std.StringVector macroflo_opening_ids) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_delete_macroflo_openings(swigCPtr, ixrarix.std.StringVector.getCPtr(macroflo_opening_ids));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts an HVAC network; most network-keyed methods below need its key, and assign_network
  /// links it to a model.
  /// </summary>
  public bool create_network(ixrarix.mte.hvac.HvacNetwork network) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_network(swigCPtr, ixrarix.mte.hvac.HvacNetwork.getCPtr(network));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Links a network key to a model key; get_networks_for_model reads the links back.
  /// </summary>
  public bool assign_network(Key network_id, Key model_id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_assign_network(swigCPtr, (int)network_id, (int)model_id);
    return ret;
  }

  /// <summary>
  /// Returns every network regardless of model.
  /// </summary>
  public ixrarix.std.NetworksArray get_networks() {
    ixrarix.std.NetworksArray ret = new ixrarix.std.NetworksArray(mte_csharpPINVOKE.mte_project_DataStore_get_networks(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Returns only the networks linked to a model through assign_network.
  /// </summary>
  public ixrarix.std.NetworksArray get_networks_for_model(Key model_id) {
    ixrarix.std.NetworksArray ret = new ixrarix.std.NetworksArray(mte_csharpPINVOKE.mte_project_DataStore_get_networks_for_model(swigCPtr, (int)model_id), true);
    return ret;
  }

  /// <summary>
  /// Reads one network by key into an owning wrapper.
  /// </summary>
  public ixrarix.mte.hvac.HvacNetwork get_network(Key network_id) {
    ixrarix.mte.hvac.HvacNetwork ret = new ixrarix.mte.hvac.HvacNetwork(mte_csharpPINVOKE.mte_project_DataStore_get_network(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts a junction, passed as a plain Component, into the network given by key.
  /// </summary>
  public bool create_junction(Key network_id, ixrarix.mte.hvac.Component junction) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_junction(swigCPtr, (int)network_id, ixrarix.mte.hvac.Component.getCPtr(junction));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts a fan into a network; get_fans lists them by network and get_fan fetches one by the
  /// fan's own key.
  /// </summary>
  public bool create_fan(Key network_id, ixrarix.mte.hvac.Fan fan) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_fan(swigCPtr, (int)network_id, ixrarix.mte.hvac.Fan.getCPtr(fan));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists the fans of one network; get_recirculation_fans returns the same array type through a
  /// separate query.
  /// </summary>
  public ixrarix.std.FansArray get_fans(Key network_id) {
    ixrarix.std.FansArray ret = new ixrarix.std.FansArray(mte_csharpPINVOKE.mte_project_DataStore_get_fans(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Fetches a fan by its own key; no network key is needed once the fan key is known.
  /// </summary>
  public ixrarix.mte.hvac.Fan get_fan(Key fan_id) {
    ixrarix.mte.hvac.Fan ret = new ixrarix.mte.hvac.Fan(mte_csharpPINVOKE.mte_project_DataStore_get_fan(swigCPtr, (int)fan_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts a damper into a network, in the same create, list, get pattern as fans.
  /// </summary>
  public bool create_damper(Key network_id, ixrarix.mte.hvac.Damper damper) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_damper(swigCPtr, (int)network_id, ixrarix.mte.hvac.Damper.getCPtr(damper));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists a network's dampers as an owning array.
  /// </summary>
  public ixrarix.std.DampersArray get_dampers(Key network_id) {
    ixrarix.std.DampersArray ret = new ixrarix.std.DampersArray(mte_csharpPINVOKE.mte_project_DataStore_get_dampers(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Fetches a damper by its own key.
  /// </summary>
  public ixrarix.mte.hvac.Damper get_damper(Key damper_id) {
    ixrarix.mte.hvac.Damper ret = new ixrarix.mte.hvac.Damper(mte_csharpPINVOKE.mte_project_DataStore_get_damper(swigCPtr, (int)damper_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts a damper splitter passed as a generic Component; there is no typed getter, so it is
  /// read back through get_component or get_components.
  /// </summary>
  public bool create_damper_splitter(Key network_id, ixrarix.mte.hvac.Component damper_splitter) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_damper_splitter(swigCPtr, (int)network_id, ixrarix.mte.hvac.Component.getCPtr(damper_splitter));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts an active duct into a network by handle.
  /// </summary>
  public bool create_active_duct(Key network_id, ixrarix.mte.hvac.ActiveDuct active_duct) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_active_duct(swigCPtr, (int)network_id, ixrarix.mte.hvac.ActiveDuct.getCPtr(active_duct));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists a network's active ducts.
  /// </summary>
  public ixrarix.std.ActiveDuctArray get_active_ducts(Key network_id) {
    ixrarix.std.ActiveDuctArray ret = new ixrarix.std.ActiveDuctArray(mte_csharpPINVOKE.mte_project_DataStore_get_active_ducts(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Fetches one active duct by its own key.
  /// </summary>
  public ixrarix.mte.hvac.ActiveDuct get_active_duct(Key active_duct_id) {
    ixrarix.mte.hvac.ActiveDuct ret = new ixrarix.mte.hvac.ActiveDuct(mte_csharpPINVOKE.mte_project_DataStore_get_active_duct(swigCPtr, (int)active_duct_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts an inlet, passed as a generic Component, into a network.
  /// </summary>
  public bool create_network_inlet(Key network_id, ixrarix.mte.hvac.Component inlet) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_network_inlet(swigCPtr, (int)network_id, ixrarix.mte.hvac.Component.getCPtr(inlet));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists a network's inlets as a ComponentsArray; outlets use the same array type.
  /// </summary>
  public ixrarix.std.ComponentsArray get_network_inlets(Key network_id) {
    ixrarix.std.ComponentsArray ret = new ixrarix.std.ComponentsArray(mte_csharpPINVOKE.mte_project_DataStore_get_network_inlets(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts an outlet, passed as a generic Component, into a network.
  /// </summary>
  public bool create_network_outlet(Key network_id, ixrarix.mte.hvac.Component outlet) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_network_outlet(swigCPtr, (int)network_id, ixrarix.mte.hvac.Component.getCPtr(outlet));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists a network's outlets.
  /// </summary>
  public ixrarix.std.ComponentsArray get_network_outlets(Key network_id) {
    ixrarix.std.ComponentsArray ret = new ixrarix.std.ComponentsArray(mte_csharpPINVOKE.mte_project_DataStore_get_network_outlets(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts a heating coil into a network by handle.
  /// </summary>
  public bool create_heating_coil(Key network_id, ixrarix.mte.hvac.HeatingCoil heating_coil) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_heating_coil(swigCPtr, (int)network_id, ixrarix.mte.hvac.HeatingCoil.getCPtr(heating_coil));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists a network's heating coils.
  /// </summary>
  public ixrarix.std.HeatingCoilsArray get_heating_coils(Key network_id) {
    ixrarix.std.HeatingCoilsArray ret = new ixrarix.std.HeatingCoilsArray(mte_csharpPINVOKE.mte_project_DataStore_get_heating_coils(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Fetches one heating coil by its own key.
  /// </summary>
  public ixrarix.mte.hvac.HeatingCoil get_heating_coil(Key heating_coil_id) {
    ixrarix.mte.hvac.HeatingCoil ret = new ixrarix.mte.hvac.HeatingCoil(mte_csharpPINVOKE.mte_project_DataStore_get_heating_coil(swigCPtr, (int)heating_coil_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts a heat recovery unit into a network.
  /// </summary>
  public bool create_heat_recovery(Key network_id, ixrarix.mte.hvac.HeatRecovery heat_recovery) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_heat_recovery(swigCPtr, (int)network_id, ixrarix.mte.hvac.HeatRecovery.getCPtr(heat_recovery));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists a network's heat recovery units; there is no single-item getter.
  /// </summary>
  public ixrarix.std.HeatRecoveryArray get_heat_recoverys(Key network_id) {
    ixrarix.std.HeatRecoveryArray ret = new ixrarix.std.HeatRecoveryArray(mte_csharpPINVOKE.mte_project_DataStore_get_heat_recoverys(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts a spray chamber into a network.
  /// </summary>
  public bool create_spray_chamber(Key network_id, ixrarix.mte.hvac.SprayChamber spray_chamber) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_spray_chamber(swigCPtr, (int)network_id, ixrarix.mte.hvac.SprayChamber.getCPtr(spray_chamber));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists a network's spray chambers.
  /// </summary>
  public ixrarix.std.SprayChamberArray get_spray_chambers(Key network_id) {
    ixrarix.std.SprayChamberArray ret = new ixrarix.std.SprayChamberArray(mte_csharpPINVOKE.mte_project_DataStore_get_spray_chambers(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts a plenum into a network; get_plenum reads one back by its own key.
  /// </summary>
  public bool create_plenum(Key network_id, ixrarix.mte.hvac.Plenum plenum) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_plenum(swigCPtr, (int)network_id, ixrarix.mte.hvac.Plenum.getCPtr(plenum));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetches one plenum by key; plenum links to spaces are handled separately by the plenum
  /// association methods.
  /// </summary>
  public ixrarix.mte.hvac.Plenum get_plenum(Key plenum_id) {
    ixrarix.mte.hvac.Plenum ret = new ixrarix.mte.hvac.Plenum(mte_csharpPINVOKE.mte_project_DataStore_get_plenum(swigCPtr, (int)plenum_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts a generic heat source; its key is what create_boiler and create_enhanced_boiler expect
  /// as heat_source_id.
  /// </summary>
  public bool create_generic_heat_source(Key network_id, ixrarix.mte.hvac.GenericHeatSource heat_source) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_generic_heat_source(swigCPtr, (int)network_id, ixrarix.mte.hvac.GenericHeatSource.getCPtr(heat_source));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts a hot water loop into a network.
  /// </summary>
  public bool create_hot_water_loop(Key network_id, ixrarix.mte.hvac.HotWaterLoop hot_water_loop) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_hot_water_loop(swigCPtr, (int)network_id, ixrarix.mte.hvac.HotWaterLoop.getCPtr(hot_water_loop));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts the network's air-to-air heat pump manager; get_air_to_air_heat_pump_manager reads it
  /// back by network key, not by its own key.
  /// </summary>
  public bool create_air_to_air_heat_pump_manager(Key network_id, ixrarix.mte.hvac.AirToAirHeatPumpManager air_to_air_heat_pump_manager) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_air_to_air_heat_pump_manager(swigCPtr, (int)network_id, ixrarix.mte.hvac.AirToAirHeatPumpManager.getCPtr(air_to_air_heat_pump_manager));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a network key, so at most one manager is reachable per network through this getter.
  /// </summary>
  public ixrarix.mte.hvac.AirToAirHeatPumpManager get_air_to_air_heat_pump_manager(Key network_id) {
    ixrarix.mte.hvac.AirToAirHeatPumpManager ret = new ixrarix.mte.hvac.AirToAirHeatPumpManager(mte_csharpPINVOKE.mte_project_DataStore_get_air_to_air_heat_pump_manager(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// A boiler needs both the network key and the key of an existing heat source; get_boilers lists
  /// boilers by the heat source key alone.
  /// </summary>
  public bool create_boiler(Key network_id, Key heat_source_id, ixrarix.mte.hvac.Boiler boiler) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_boiler(swigCPtr, (int)network_id, (int)heat_source_id, ixrarix.mte.hvac.Boiler.getCPtr(boiler));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Enhanced-boiler counterpart of create_boiler, with the same two keys.
  /// </summary>
  public bool create_enhanced_boiler(Key network_id, Key heat_source_id, ixrarix.mte.hvac.EnhancedBoiler boiler) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_enhanced_boiler(swigCPtr, (int)network_id, (int)heat_source_id, ixrarix.mte.hvac.EnhancedBoiler.getCPtr(boiler));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists a network's generic heat sources, whose keys feed get_boilers and get_enhanced_boilers.
  /// </summary>
  public ixrarix.std.GenericHeatSourcesArray get_generic_heat_sources(Key network_id) {
    ixrarix.std.GenericHeatSourcesArray ret = new ixrarix.std.GenericHeatSourcesArray(mte_csharpPINVOKE.mte_project_DataStore_get_generic_heat_sources(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Lists a network's hot water loops.
  /// </summary>
  public ixrarix.std.HotWaterLoopsArray get_hot_water_loops(Key network_id) {
    ixrarix.std.HotWaterLoopsArray ret = new ixrarix.std.HotWaterLoopsArray(mte_csharpPINVOKE.mte_project_DataStore_get_hot_water_loops(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Lists the heat pumps of a network's heat sources as their own array type.
  /// </summary>
  public ixrarix.std.HeatPumpsArray get_heat_source_heat_pumps(Key network_id) {
    ixrarix.std.HeatPumpsArray ret = new ixrarix.std.HeatPumpsArray(mte_csharpPINVOKE.mte_project_DataStore_get_heat_source_heat_pumps(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Keyed by heat source rather than network, matching the heat_source_id given to create_boiler.
  /// </summary>
  public ixrarix.std.BoilersArray get_boilers(Key heat_source_id) {
    ixrarix.std.BoilersArray ret = new ixrarix.std.BoilersArray(mte_csharpPINVOKE.mte_project_DataStore_get_boilers(swigCPtr, (int)heat_source_id), true);
    return ret;
  }

  /// <summary>
  /// Enhanced-boiler counterpart of get_boilers, also keyed by heat source.
  /// </summary>
  public ixrarix.std.EnhancedBoilersArray get_enhanced_boilers(Key heat_source_id) {
    ixrarix.std.EnhancedBoilersArray ret = new ixrarix.std.EnhancedBoilersArray(mte_csharpPINVOKE.mte_project_DataStore_get_enhanced_boilers(swigCPtr, (int)heat_source_id), true);
    return ret;
  }

  /// <summary>
  /// A dhw zone is created under both a network key and a dhw branch key.
  /// </summary>
  public bool create_dhw_zone(Key network_id, Key dhw_branch_id, ixrarix.mte.hvac.DhwZone dhw_zone) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_dhw_zone(swigCPtr, (int)network_id, (int)dhw_branch_id, ixrarix.mte.hvac.DhwZone.getCPtr(dhw_zone));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts a dhw system into a network.
  /// </summary>
  public bool create_dhw_system(Key network_id, ixrarix.mte.hvac.DhwSystem dhw_system) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_dhw_system(swigCPtr, (int)network_id, ixrarix.mte.hvac.DhwSystem.getCPtr(dhw_system));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists a network's dhw systems.
  /// </summary>
  public ixrarix.std.DhwSystemsArray get_dhw_systems(Key network_id) {
    ixrarix.std.DhwSystemsArray ret = new ixrarix.std.DhwSystemsArray(mte_csharpPINVOKE.mte_project_DataStore_get_dhw_systems(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts a chilled water loop into a network.
  /// </summary>
  public bool create_chilled_water_loop(Key network_id, ixrarix.mte.hvac.ChilledWaterLoop chilled_water_loop) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_chilled_water_loop(swigCPtr, (int)network_id, ixrarix.mte.hvac.ChilledWaterLoop.getCPtr(chilled_water_loop));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists a network's chilled water loops.
  /// </summary>
  public ixrarix.std.ChilledWaterLoopsArray get_chilled_water_loops(Key network_id) {
    ixrarix.std.ChilledWaterLoopsArray ret = new ixrarix.std.ChilledWaterLoopsArray(mte_csharpPINVOKE.mte_project_DataStore_get_chilled_water_loops(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts a dx cooling system into a network.
  /// </summary>
  public bool create_dx_cooling_system(Key network_id, ixrarix.mte.hvac.DxCoolingSystem dx_cooling_system) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_dx_cooling_system(swigCPtr, (int)network_id, ixrarix.mte.hvac.DxCoolingSystem.getCPtr(dx_cooling_system));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists a network's dx cooling systems.
  /// </summary>
  public ixrarix.std.DxCoolingSystemsArray get_dx_cooling_systems(Key network_id) {
    ixrarix.std.DxCoolingSystemsArray ret = new ixrarix.std.DxCoolingSystemsArray(mte_csharpPINVOKE.mte_project_DataStore_get_dx_cooling_systems(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts a unitary cooling system into a network.
  /// </summary>
  public bool create_unitary_cooling_system(Key network_id, ixrarix.mte.hvac.UnitaryCoolingSystem unitary_cooling_system) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_unitary_cooling_system(swigCPtr, (int)network_id, ixrarix.mte.hvac.UnitaryCoolingSystem.getCPtr(unitary_cooling_system));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists a network's unitary cooling systems.
  /// </summary>
  public ixrarix.std.UnitaryCoolingSystemsArray get_unitary_cooling_systems(Key network_id) {
    ixrarix.std.UnitaryCoolingSystemsArray ret = new ixrarix.std.UnitaryCoolingSystemsArray(mte_csharpPINVOKE.mte_project_DataStore_get_unitary_cooling_systems(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts a standard cooling coil; advanced coils use their own create, get and list methods
  /// below.
  /// </summary>
  public bool create_cooling_coil(Key network_id, ixrarix.mte.hvac.CoolingCoil cooling_coil) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_cooling_coil(swigCPtr, (int)network_id, ixrarix.mte.hvac.CoolingCoil.getCPtr(cooling_coil));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts an AdvancedCoolingCoil; it is read back only through the advanced getters, not
  /// get_cooling_coil.
  /// </summary>
  public bool create_advanced_cooling_coil(Key network_id, ixrarix.mte.hvac.AdvancedCoolingCoil cooling_coil) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_advanced_cooling_coil(swigCPtr, (int)network_id, ixrarix.mte.hvac.AdvancedCoolingCoil.getCPtr(cooling_coil));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetches a standard cooling coil by key.
  /// </summary>
  public ixrarix.mte.hvac.CoolingCoil get_cooling_coil(Key cooling_coil_id) {
    ixrarix.mte.hvac.CoolingCoil ret = new ixrarix.mte.hvac.CoolingCoil(mte_csharpPINVOKE.mte_project_DataStore_get_cooling_coil(swigCPtr, (int)cooling_coil_id), true);
    return ret;
  }

  /// <summary>
  /// Lists a network's standard cooling coils.
  /// </summary>
  public ixrarix.std.CoolingCoilsArray get_cooling_coils(Key network_id) {
    ixrarix.std.CoolingCoilsArray ret = new ixrarix.std.CoolingCoilsArray(mte_csharpPINVOKE.mte_project_DataStore_get_cooling_coils(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Fetches an advanced cooling coil by key.
  /// </summary>
  public ixrarix.mte.hvac.AdvancedCoolingCoil get_advanced_cooling_coil(Key cooling_coil_id) {
    ixrarix.mte.hvac.AdvancedCoolingCoil ret = new ixrarix.mte.hvac.AdvancedCoolingCoil(mte_csharpPINVOKE.mte_project_DataStore_get_advanced_cooling_coil(swigCPtr, (int)cooling_coil_id), true);
    return ret;
  }

  /// <summary>
  /// Lists a network's advanced cooling coils.
  /// </summary>
  public ixrarix.std.AdvancedCoolingCoilsArray get_advanced_cooling_coils(Key network_id) {
    ixrarix.std.AdvancedCoolingCoilsArray ret = new ixrarix.std.AdvancedCoolingCoilsArray(mte_csharpPINVOKE.mte_project_DataStore_get_advanced_cooling_coils(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts a generic cooling source into a network.
  /// </summary>
  public bool create_generic_cooling_source(Key network_id, ixrarix.mte.hvac.GenericCoolingSource cooling_source) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_generic_cooling_source(swigCPtr, (int)network_id, ixrarix.mte.hvac.GenericCoolingSource.getCPtr(cooling_source));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists a network's generic cooling sources.
  /// </summary>
  public ixrarix.std.GenericCoolingSourcesArray get_generic_cooling_sources(Key network_id) {
    ixrarix.std.GenericCoolingSourcesArray ret = new ixrarix.std.GenericCoolingSourcesArray(mte_csharpPINVOKE.mte_project_DataStore_get_generic_cooling_sources(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts cooling equipment into a network.
  /// </summary>
  public bool create_cooling_equipment(Key network_id, ixrarix.mte.hvac.CoolingEquipment cooling_equipment) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_cooling_equipment(swigCPtr, (int)network_id, ixrarix.mte.hvac.CoolingEquipment.getCPtr(cooling_equipment));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists a network's cooling equipment.
  /// </summary>
  public ixrarix.std.CoolingEquipmentArray get_cooling_equipments(Key network_id) {
    ixrarix.std.CoolingEquipmentArray ret = new ixrarix.std.CoolingEquipmentArray(mte_csharpPINVOKE.mte_project_DataStore_get_cooling_equipments(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Checks a component key against a category; both are cast to int, and the native flag is
  /// returned without an exception check.
  /// </summary>
  public bool component_exists(Key component_id, ixrarix.mte.hvac.ComponentCategory component_category) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_component_exists(swigCPtr, (int)component_id, (int)component_category);
    return ret;
  }

  /// <summary>
  /// Inserts a multiplex, passed as a generic Component; get_multiplex_id finds its key again from
  /// an import id.
  /// </summary>
  public bool create_multiplex(Key network_id, ixrarix.mte.hvac.Component multiplex) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_multiplex(swigCPtr, (int)network_id, ixrarix.mte.hvac.Component.getCPtr(multiplex));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Resolves an import id within a network to the multiplex key, converting the native long to
  /// Key.
  /// </summary>
  public Key get_multiplex_id(Key network_id, string import_id) {
    long ret = mte_csharpPINVOKE.mte_project_DataStore_get_multiplex_id(swigCPtr, (int)network_id, import_id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (Key)ret;
  }

  /// <summary>
  /// Inserts a prototype system into a network; get_prototype_system_id resolves it by import id
  /// later.
  /// </summary>
  public bool create_prototype_system(Key network_id, ixrarix.mte.hvac.PrototypeSystem prototype_system) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_prototype_system(swigCPtr, (int)network_id, ixrarix.mte.hvac.PrototypeSystem.getCPtr(prototype_system));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same import-id lookup as get_multiplex_id, but for prototype systems.
  /// </summary>
  public Key get_prototype_system_id(Key network_id, string import_id) {
    long ret = mte_csharpPINVOKE.mte_project_DataStore_get_prototype_system_id(swigCPtr, (int)network_id, import_id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (Key)ret;
  }

  /// <summary>
  /// Fetches a prototype system by the key from get_prototype_system_id.
  /// </summary>
  public ixrarix.mte.hvac.PrototypeSystem get_prototype_system(Key prototype_system_id) {
    ixrarix.mte.hvac.PrototypeSystem ret = new ixrarix.mte.hvac.PrototypeSystem(mte_csharpPINVOKE.mte_project_DataStore_get_prototype_system(swigCPtr, (int)prototype_system_id), true);
    return ret;
  }

  /// <summary>
  /// Lists a network's prototype systems.
  /// </summary>
  public ixrarix.std.PrototypeSystemsArray get_prototype_systems(Key network_id) {
    ixrarix.std.PrototypeSystemsArray ret = new ixrarix.std.PrototypeSystemsArray(mte_csharpPINVOKE.mte_project_DataStore_get_prototype_systems(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Returns room information for the principal zones of one prototype system; both the network and
  /// system keys are needed.
  /// </summary>
  public ixrarix.std.ZoneRoomInfoArray get_rooms_in_principal_zones_of_prototype_system(Key network_id, Key prototype_system_id) {
    ixrarix.std.ZoneRoomInfoArray ret = new ixrarix.std.ZoneRoomInfoArray(mte_csharpPINVOKE.mte_project_DataStore_get_rooms_in_principal_zones_of_prototype_system(swigCPtr, (int)network_id, (int)prototype_system_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts a multiplex inlet into a network.
  /// </summary>
  public bool create_multiplex_inlet(Key network_id, ixrarix.mte.hvac.MultiplexInlet inlet) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_multiplex_inlet(swigCPtr, (int)network_id, ixrarix.mte.hvac.MultiplexInlet.getCPtr(inlet));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Inserts a multiplex outlet into a network.
  /// </summary>
  public bool create_multiplex_outlet(Key network_id, ixrarix.mte.hvac.MultiplexOutlet outlet) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_multiplex_outlet(swigCPtr, (int)network_id, ixrarix.mte.hvac.MultiplexOutlet.getCPtr(outlet));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetches any component by key as a ComponentEx, the generic read path for components without a
  /// typed getter.
  /// </summary>
  public ixrarix.mte.hvac.ComponentEx get_component(Key component_id) {
    ixrarix.mte.hvac.ComponentEx ret = new ixrarix.mte.hvac.ComponentEx(mte_csharpPINVOKE.mte_project_DataStore_get_component(swigCPtr, (int)component_id), true);
    return ret;
  }

  /// <summary>
  /// Lists every component of a network as ComponentEx entries.
  /// </summary>
  public ixrarix.std.ComponentExArray get_components(Key network_id) {
    ixrarix.std.ComponentExArray ret = new ixrarix.std.ComponentExArray(mte_csharpPINVOKE.mte_project_DataStore_get_components(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Same components as get_components, keyed by component key for direct lookup.
  /// </summary>
  public ixrarix.std.KeyToComponentExMap get_components_map(Key network_id) {
    ixrarix.std.KeyToComponentExMap ret = new ixrarix.std.KeyToComponentExMap(mte_csharpPINVOKE.mte_project_DataStore_get_components_map(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Maps multiplex keys to their component keys; the bool is passed straight through and controls
  /// whether unconnected components are included.
  /// </summary>
  public ixrarix.std.KeyToKeyVectorMap get_multiplex_components(Key network_id, bool include_unconnected_components) {
    ixrarix.std.KeyToKeyVectorMap ret = new ixrarix.std.KeyToKeyVectorMap(mte_csharpPINVOKE.mte_project_DataStore_get_multiplex_components(swigCPtr, (int)network_id, include_unconnected_components), true);
    return ret;
  }

  /// <summary>
  /// Inserts a radiator into a network.
  /// </summary>
  public bool create_radiator(Key network_id, ixrarix.mte.hvac.Radiator radiator) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_radiator(swigCPtr, (int)network_id, ixrarix.mte.hvac.Radiator.getCPtr(radiator));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists a network's radiators.
  /// </summary>
  public ixrarix.std.RadiatorsArray get_radiators(Key network_id) {
    ixrarix.std.RadiatorsArray ret = new ixrarix.std.RadiatorsArray(mte_csharpPINVOKE.mte_project_DataStore_get_radiators(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Returns FansArray like get_fans, but through a separate query for recirculation fans.
  /// </summary>
  public ixrarix.std.FansArray get_recirculation_fans(Key network_id) {
    ixrarix.std.FansArray ret = new ixrarix.std.FansArray(mte_csharpPINVOKE.mte_project_DataStore_get_recirculation_fans(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts a timeswitch into a network.
  /// </summary>
  public bool create_timeswitch(Key network_id, ixrarix.mte.hvac.Timeswitch timeswitch) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_timeswitch(swigCPtr, (int)network_id, ixrarix.mte.hvac.Timeswitch.getCPtr(timeswitch));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists a network's timeswitches.
  /// </summary>
  public ixrarix.std.TimeswitchesArray get_timeswitches(Key network_id) {
    ixrarix.std.TimeswitchesArray ret = new ixrarix.std.TimeswitchesArray(mte_csharpPINVOKE.mte_project_DataStore_get_timeswitches(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts a controller with sensor into a network.
  /// </summary>
  public bool create_controller_with_sensor(Key network_id, ixrarix.mte.hvac.ControllerWithSensor controller) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_controller_with_sensor(swigCPtr, (int)network_id, ixrarix.mte.hvac.ControllerWithSensor.getCPtr(controller));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetches one controller by its own key.
  /// </summary>
  public ixrarix.mte.hvac.ControllerWithSensor get_controller_with_sensor(Key controller_id) {
    ixrarix.mte.hvac.ControllerWithSensor ret = new ixrarix.mte.hvac.ControllerWithSensor(mte_csharpPINVOKE.mte_project_DataStore_get_controller_with_sensor(swigCPtr, (int)controller_id), true);
    return ret;
  }

  /// <summary>
  /// Lists a network's controllers with sensors.
  /// </summary>
  public ixrarix.std.ControllerWithSensorsArray get_controller_with_sensors(Key network_id) {
    ixrarix.std.ControllerWithSensorsArray ret = new ixrarix.std.ControllerWithSensorsArray(mte_csharpPINVOKE.mte_project_DataStore_get_controller_with_sensors(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts an HVAC room into a network; get_room reads it by its own key.
  /// </summary>
  public bool create_room(Key network_id, ixrarix.mte.hvac.Room room) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_room(swigCPtr, (int)network_id, ixrarix.mte.hvac.Room.getCPtr(room));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetches one room by key.
  /// </summary>
  public ixrarix.mte.hvac.Room get_room(Key room_id) {
    ixrarix.mte.hvac.Room ret = new ixrarix.mte.hvac.Room(mte_csharpPINVOKE.mte_project_DataStore_get_room(swigCPtr, (int)room_id), true);
    return ret;
  }

  /// <summary>
  /// Lists a network's rooms.
  /// </summary>
  public ixrarix.std.RoomsArray get_rooms(Key network_id) {
    ixrarix.std.RoomsArray ret = new ixrarix.std.RoomsArray(mte_csharpPINVOKE.mte_project_DataStore_get_rooms(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// A room unit is created under a zone key, not a network key, unlike most creators here.
  /// </summary>
  public bool create_room_unit(Key zone_id, ixrarix.mte.hvac.RoomUnit room) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_room_unit(swigCPtr, (int)zone_id, ixrarix.mte.hvac.RoomUnit.getCPtr(room));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetches one room unit by its own key.
  /// </summary>
  public ixrarix.mte.hvac.RoomUnit get_room_unit(Key room_unit_id) {
    ixrarix.mte.hvac.RoomUnit ret = new ixrarix.mte.hvac.RoomUnit(mte_csharpPINVOKE.mte_project_DataStore_get_room_unit(swigCPtr, (int)room_unit_id), true);
    return ret;
  }

  /// <summary>
  /// Lists room units by network key even though they are created under a zone key.
  /// </summary>
  public ixrarix.std.RoomUnitArray get_room_units(Key network_id) {
    ixrarix.std.RoomUnitArray ret = new ixrarix.std.RoomUnitArray(mte_csharpPINVOKE.mte_project_DataStore_get_room_units(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Inserts a zone into a network; its key is what create_room_unit and create_zone_room take.
  /// </summary>
  public bool create_zone(Key network_id, ixrarix.mte.hvac.Zone zone) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_zone(swigCPtr, (int)network_id, ixrarix.mte.hvac.Zone.getCPtr(zone));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists a network's zones.
  /// </summary>
  public ixrarix.std.ZonesArray get_zones(Key network_id) {
    ixrarix.std.ZonesArray ret = new ixrarix.std.ZonesArray(mte_csharpPINVOKE.mte_project_DataStore_get_zones(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Fetches one zone by key.
  /// </summary>
  public ixrarix.mte.hvac.Zone get_zone(Key zone_id) {
    ixrarix.mte.hvac.Zone ret = new ixrarix.mte.hvac.Zone(mte_csharpPINVOKE.mte_project_DataStore_get_zone(swigCPtr, (int)zone_id), true);
    return ret;
  }

  /// <summary>
  /// Returns the zone type as an enum cast straight from the native int; a value outside the enum's
  /// members would still be cast without error.
  /// </summary>
  public ixrarix.mte.hvac.HvacZoneType get_zone_type(Key zone_id) {
    ixrarix.mte.hvac.HvacZoneType ret = (ixrarix.mte.hvac.HvacZoneType)mte_csharpPINVOKE.mte_project_DataStore_get_zone_type(swigCPtr, (int)zone_id);
    return ret;
  }

  /// <summary>
  /// Adds a ZoneRoom under a zone key; get_rooms_in_zone reads the rooms back.
  /// </summary>
  public bool create_zone_room(Key zone_id, ixrarix.mte.hvac.ZoneRoom zone_room) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_zone_room(swigCPtr, (int)zone_id, ixrarix.mte.hvac.ZoneRoom.getCPtr(zone_room));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists the rooms attached to a zone as RoomEx entries.
  /// </summary>
  public ixrarix.std.RoomExArray get_rooms_in_zone(Key zone_id) {
    ixrarix.std.RoomExArray ret = new ixrarix.std.RoomExArray(mte_csharpPINVOKE.mte_project_DataStore_get_rooms_in_zone(swigCPtr, (int)zone_id), true);
    return ret;
  }

  /// <summary>
  /// Looks up the dhw zone component from a spatial room key, so callers can go from spatial data
  /// to the HVAC side.
  /// </summary>
  public ixrarix.mte.hvac.DhwZone get_dhw_zone_component_for_spatial_room(Key spatial_room_id) {
    ixrarix.mte.hvac.DhwZone ret = new ixrarix.mte.hvac.DhwZone(mte_csharpPINVOKE.mte_project_DataStore_get_dhw_zone_component_for_spatial_room(swigCPtr, (int)spatial_room_id), true);
    return ret;
  }

  /// <summary>
  /// Returns every dhw zone with no network filter.
  /// </summary>
  public ixrarix.std.DhwZonesArray get_dhw_zones() {
    ixrarix.std.DhwZonesArray ret = new ixrarix.std.DhwZonesArray(mte_csharpPINVOKE.mte_project_DataStore_get_dhw_zones(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Inserts a single connection; the batch form takes a map keyed by long ints.
  /// </summary>
  public bool create_connection(ixrarix.mte.hvac.Connection connection) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_connection(swigCPtr, ixrarix.mte.hvac.Connection.getCPtr(connection));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Batch insert of connections from a map, passed by handle.
  /// </summary>
  public bool create_connections(ixrarix.std.LongIntToConnectionMap connections) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_connections(swigCPtr, ixrarix.std.LongIntToConnectionMap.getCPtr(connections));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists a network's connections.
  /// </summary>
  public ixrarix.std.ConnectionsArray get_connections(Key network_id) {
    ixrarix.std.ConnectionsArray ret = new ixrarix.std.ConnectionsArray(mte_csharpPINVOKE.mte_project_DataStore_get_connections(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Returns the connections of one component.
  /// </summary>
  public ixrarix.mte.hvac.ComponentConnections get_component_connections(Key component_id) {
    ixrarix.mte.hvac.ComponentConnections ret = new ixrarix.mte.hvac.ComponentConnections(mte_csharpPINVOKE.mte_project_DataStore_get_component_connections(swigCPtr, (int)component_id), true);
    return ret;
  }

  /// <summary>
  /// Overload keyed by a connection's own key that returns the full Connection object.
  /// </summary>
  public ixrarix.mte.hvac.Connection get_connection(Key connection_id) {
    ixrarix.mte.hvac.Connection ret = new ixrarix.mte.hvac.Connection(mte_csharpPINVOKE.mte_project_DataStore_get_connection__SWIG_0(swigCPtr, (int)connection_id), true);
    return ret;
  }

  /// <summary>
  /// Overload keyed by two component keys that returns only the key of the connection between them,
  /// as a long cast to Key, with no exception check.
  /// </summary>
  public Key get_connection(Key component1_id, Key component2_id) {
    long ret = mte_csharpPINVOKE.mte_project_DataStore_get_connection__SWIG_1(swigCPtr, (int)component1_id, (int)component2_id);
    return (Key)ret;
  }

  /// <summary>
  /// Extended form of get_component_connections with its own return type.
  /// </summary>
  public ixrarix.mte.hvac.ComponentConnectionsEx get_component_connections_ex(Key component_id) {
    ixrarix.mte.hvac.ComponentConnectionsEx ret = new ixrarix.mte.hvac.ComponentConnectionsEx(mte_csharpPINVOKE.mte_project_DataStore_get_component_connections_ex(swigCPtr, (int)component_id), true);
    return ret;
  }

  /// <summary>
  /// Returns the component at a connection's outlet paired with a long int value from native code.
  /// </summary>
  public ixrarix.std.KeyLongIntPair get_connection_outlet_component(Key connection_id) {
    ixrarix.std.KeyLongIntPair ret = new ixrarix.std.KeyLongIntPair(mte_csharpPINVOKE.mte_project_DataStore_get_connection_outlet_component(swigCPtr, (int)connection_id), true);
    return ret;
  }

  /// <summary>
  /// Walks one step downstream from a component at the given connection index; the index enum is
  /// cast to int and the result is a component key.
  /// </summary>
  public Key get_downstream_component(Key from_component_id, ixrarix.mte.hvac.ConnectionIndexType at_connection_index) {
    long ret = mte_csharpPINVOKE.mte_project_DataStore_get_downstream_component(swigCPtr, (int)from_component_id, (int)at_connection_index);
    return (Key)ret;
  }

  /// <summary>
  /// Stores a component's x and y position; the ints are passed unchanged.
  /// </summary>
  public bool set_component_location(Key component_id, int x, int y) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_set_component_location(swigCPtr, (int)component_id, x, y);
    return ret;
  }

  /// <summary>
  /// Batch form of set_component_location, taking a map from component key to location.
  /// </summary>
  public bool add_component_locations(ixrarix.std.KeyToComponentLocationMap locations) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_add_component_locations(swigCPtr, ixrarix.std.KeyToComponentLocationMap.getCPtr(locations));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a map from long ints to component keys for the given component.
  /// </summary>
  public ixrarix.std.LongIntToKeyMap get_equivalent_components(Key component_id) {
    ixrarix.std.LongIntToKeyMap ret = new ixrarix.std.LongIntToKeyMap(mte_csharpPINVOKE.mte_project_DataStore_get_equivalent_components(swigCPtr, (int)component_id), true);
    return ret;
  }

  /// <summary>
  /// Returns the set of single-layer multiplex keys across the store; it takes no network key.
  /// </summary>
  public ixrarix.std.KeySet single_layer_multiplexes() {
    ixrarix.std.KeySet ret = new ixrarix.std.KeySet(mte_csharpPINVOKE.mte_project_DataStore_single_layer_multiplexes(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Returns boundary information for the single-layer multiplexes of one network.
  /// </summary>
  public ixrarix.std.SingleLayerMultiplexBoundaryInfoArray get_single_layer_multiplex_boundary_info(Key network_id) {
    ixrarix.std.SingleLayerMultiplexBoundaryInfoArray ret = new ixrarix.std.SingleLayerMultiplexBoundaryInfoArray(mte_csharpPINVOKE.mte_project_DataStore_get_single_layer_multiplex_boundary_info(swigCPtr, (int)network_id), true);
    return ret;
  }

  /// <summary>
  /// Runs the native integrity check for a network and returns its flag; no exception check
  /// follows.
  /// </summary>
  public bool check_network_integrity(Key network_id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_check_network_integrity(swigCPtr, (int)network_id);
    return ret;
  }

  /// <summary>
  /// Returns the multiplex layer of an id; is_connection_id tells native code whether the id is a
  /// connection key or a component key.
  /// </summary>
  public int get_multiplex_layer_of_id(Key id, bool is_connection_id) {
    int ret = mte_csharpPINVOKE.mte_project_DataStore_get_multiplex_layer_of_id(swigCPtr, (int)id, is_connection_id);
    return ret;
  }

  /// <summary>
  /// Inserts a Location; get_location reads it back by model key.
  /// </summary>
  public bool create_location(Location location) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_location(swigCPtr, Location.getCPtr(location));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the Location for a model key into an owning wrapper.
  /// </summary>
  public Location get_location(Key model_id) {
    Location ret = new Location(mte_csharpPINVOKE.mte_project_DataStore_get_location(swigCPtr, (int)model_id), true);
    return ret;
  }

  /// <summary>
  /// Lists variable names; each can be passed to get_variable_details.
  /// </summary>
  public ixrarix.std.StringVector get_variables() {
    ixrarix.std.StringVector ret = new ixrarix.std.StringVector(mte_csharpPINVOKE.mte_project_DataStore_get_variables(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Fetches the details of one variable by name, rethrowing any pending native exception.
  /// </summary>
  public ixrarix.mte.scenarios.VariableDetails get_variable_details(string variable_name) {
    ixrarix.mte.scenarios.VariableDetails ret = new ixrarix.mte.scenarios.VariableDetails(mte_csharpPINVOKE.mte_project_DataStore_get_variable_details(swigCPtr, variable_name), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applies a vector of rules to one space key; the scenario methods differ only in the kind and
  /// key type of their target.
  /// </summary>
  public bool apply_space_scenario(Key space_id, ixrarix.std.RuleVector rules) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_apply_space_scenario(swigCPtr, (int)space_id, ixrarix.std.RuleVector.getCPtr(rules));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applies rules to a system named by string id.
  /// </summary>
  public bool apply_apache_system_scenario(string system_id, ixrarix.std.RuleVector rules) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_apply_apache_system_scenario(swigCPtr, system_id, ixrarix.std.RuleVector.getCPtr(rules));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applies rules to a construction named by string id.
  /// </summary>
  public bool apply_construction_scenario(string construction_id, ixrarix.std.RuleVector rules) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_apply_construction_scenario(swigCPtr, construction_id, ixrarix.std.RuleVector.getCPtr(rules));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applies rules to an opening named by string id.
  /// </summary>
  public bool apply_macroflo_scenario(string macroflo_id, ixrarix.std.RuleVector rules) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_apply_macroflo_scenario(swigCPtr, macroflo_id, ixrarix.std.RuleVector.getCPtr(rules));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applies rules to a profile named by string id.
  /// </summary>
  public bool apply_profile_scenario(string profile_id, ixrarix.std.RuleVector rules) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_apply_profile_scenario(swigCPtr, profile_id, ixrarix.std.RuleVector.getCPtr(rules));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applies rules to a whole model by key.
  /// </summary>
  public bool apply_model_scenario(Key model_id, ixrarix.std.RuleVector rules) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_apply_model_scenario(swigCPtr, (int)model_id, ixrarix.std.RuleVector.getCPtr(rules));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a master template record from a name and a guid string.
  /// </summary>
  public bool create_master_template_record(string name, string guid) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_master_template_record(swigCPtr, name, guid);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Tests for a record matching both name and guid; the next two methods test each field alone.
  /// </summary>
  public bool has_master_template_record(string name, string guid) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_has_master_template_record(swigCPtr, name, guid);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Tests whether any master template record has this name.
  /// </summary>
  public bool has_master_template_with_name(string name) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_has_master_template_with_name(swigCPtr, name);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Tests whether any master template record has this guid.
  /// </summary>
  public bool has_master_template_with_guid(string guid) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_has_master_template_with_guid(swigCPtr, guid);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns every master template record as an owning vector.
  /// </summary>
  public ixrarix.std.MasterRecordVector get_master_template_records() {
    ixrarix.std.MasterRecordVector ret = new ixrarix.std.MasterRecordVector(mte_csharpPINVOKE.mte_project_DataStore_get_master_template_records(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Static conversion of an IdType to its string form through native code, passing the enum as
  /// int; no instance handle is involved.
  /// </summary>
  public static string id_type_to_string(ixrarix.mte.project.IdType id_type) {
    string ret = mte_csharpPINVOKE.mte_project_DataStore_id_type_to_string((int)id_type);
    return ret;
  }

  /// <summary>
  /// Returns remapped id entries for a context and id type; these come from create_id_map and
  /// create_id_alias.
  /// </summary>
  public ixrarix.std.RemappedIdVector get_remapped_ids(string context, ixrarix.mte.project.IdType id_type) {
    ixrarix.std.RemappedIdVector ret = new ixrarix.std.RemappedIdVector(mte_csharpPINVOKE.mte_project_DataStore_get_remapped_ids(swigCPtr, context, (int)id_type), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks native code for a new numeric id of the given type, returned as a long cast to Key.
  /// </summary>
  public Key generate_id(ixrarix.mte.project.IdType id_type) {
    long ret = mte_csharpPINVOKE.mte_project_DataStore_generate_id(swigCPtr, (int)id_type);
    return (Key)ret;
  }

  /// <summary>
  /// Overload that derives a unique string id from a context and an original id; the strings are
  /// why a pending-exception check follows.
  /// </summary>
  public string create_unique_id(ixrarix.mte.project.IdType id_type, string context, string original_id) {
    string ret = mte_csharpPINVOKE.mte_project_DataStore_create_unique_id__SWIG_0(swigCPtr, (int)id_type, context, original_id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type-only overload with its own native entry point and no exception check.
  /// </summary>
  public string create_unique_id(ixrarix.mte.project.IdType id_type) {
    string ret = mte_csharpPINVOKE.mte_project_DataStore_create_unique_id__SWIG_1(swigCPtr, (int)id_type);
    return ret;
  }

  /// <summary>
  /// Records an alias from original_id to remapped_id within a context and id type.
  /// </summary>
  public bool create_id_alias(ixrarix.mte.project.IdType id_type, string context, string original_id, string remapped_id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_id_alias(swigCPtr, (int)id_type, context, original_id, remapped_id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Records a mapping from original_id to remapped_id, through a separate native entry point from
  /// create_id_alias.
  /// </summary>
  public bool create_id_map(ixrarix.mte.project.IdType id_type, string context, string original_id, string remapped_id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_id_map(swigCPtr, (int)id_type, context, original_id, remapped_id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up the remapped id for an original id; the result pairs the string with a bool flag from
  /// native code.
  /// </summary>
  public ixrarix.std.StringBoolPair get_remapped_id(ixrarix.mte.project.IdType id_type, string context, string original_id) {
    ixrarix.std.StringBoolPair ret = new ixrarix.std.StringBoolPair(mte_csharpPINVOKE.mte_project_DataStore_get_remapped_id(swigCPtr, (int)id_type, context, original_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a bool-and-string pair, the reverse field order of get_remapped_id.
  /// </summary>
  public ixrarix.std.BoolStringPair has_original_id(ixrarix.mte.project.IdType id_type, string context, string original_id) {
    ixrarix.std.BoolStringPair ret = new ixrarix.std.BoolStringPair(mte_csharpPINVOKE.mte_project_DataStore_has_original_id(swigCPtr, (int)id_type, context, original_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload that looks up the original id for a remapped id within one id type.
  /// </summary>
  public ixrarix.std.StringBoolPair get_original_id(string remapped_id, ixrarix.mte.project.IdType id_type) {
    ixrarix.std.StringBoolPair ret = new ixrarix.std.StringBoolPair(mte_csharpPINVOKE.mte_project_DataStore_get_original_id__SWIG_0(swigCPtr, remapped_id, (int)id_type), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without an id type, using its own native entry point.
  /// </summary>
  public ixrarix.std.StringBoolPair get_original_id(string remapped_id) {
    ixrarix.std.StringBoolPair ret = new ixrarix.std.StringBoolPair(mte_csharpPINVOKE.mte_project_DataStore_get_original_id__SWIG_1(swigCPtr, remapped_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Tests whether original_id is the original of remapped_id.
  /// </summary>
  public bool was_original_id(string remapped_id, string original_id) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_was_original_id(swigCPtr, remapped_id, original_id);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores default assignments for a context; the overload below adds a subtype string.
  /// </summary>
  public bool create_defaults(string context, DefaultAssignments values) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_defaults__SWIG_0(swigCPtr, context, DefaultAssignments.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the default assignments for a context into an owning wrapper.
  /// </summary>
  public DefaultAssignments get_defaults(string context) {
    DefaultAssignments ret = new DefaultAssignments(mte_csharpPINVOKE.mte_project_DataStore_get_defaults__SWIG_0(swigCPtr, context), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Subtype overload of create_defaults, through a separate native entry point.
  /// </summary>
  public bool create_defaults(string context, string subtype, DefaultAssignments values) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_defaults__SWIG_1(swigCPtr, context, subtype, DefaultAssignments.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Subtype overload of get_defaults; pairs with the three-argument create_defaults.
  /// </summary>
  public DefaultAssignments get_defaults(string context, string subtype) {
    DefaultAssignments ret = new DefaultAssignments(mte_csharpPINVOKE.mte_project_DataStore_get_defaults__SWIG_1(swigCPtr, context, subtype), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores plenum associations under a space key.
  /// </summary>
  public bool create_plenum_associations(Key space_id, PlenumAssociations plenum_associations) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_plenum_associations(swigCPtr, (int)space_id, PlenumAssociations.getCPtr(plenum_associations));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the plenum associations for a space key.
  /// </summary>
  public PlenumAssociations get_plenum_associations(Key space_id) {
    PlenumAssociations ret = new PlenumAssociations(mte_csharpPINVOKE.mte_project_DataStore_get_plenum_associations(swigCPtr, (int)space_id), true);
    return ret;
  }

  /// <summary>
  /// Stores the U-value fallback construction assignments by handle.
  /// </summary>
  public bool create_uvalue_fallback_constructions(ixrarix.std.FallBackUvalueAssignments values) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_create_uvalue_fallback_constructions(swigCPtr, ixrarix.std.FallBackUvalueAssignments.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the U-value fallback construction assignments back.
  /// </summary>
  public ixrarix.std.FallBackUvalueAssignments get_uvalue_fallback_constructions() {
    ixrarix.std.FallBackUvalueAssignments ret = new ixrarix.std.FallBackUvalueAssignments(mte_csharpPINVOKE.mte_project_DataStore_get_uvalue_fallback_constructions(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Returns baseline construction ids for a climate zone, a construction year, a building scheme
  /// and two keywords; the year is an unsigned int.
  /// </summary>
  public ixrarix.std.StringVector get_ashrae_baseline_construction(string climate_zone, uint construction_year, string building_scheme, string construction_type_keyword, string construction_assembly_keyword) {
    ixrarix.std.StringVector ret = new ixrarix.std.StringVector(mte_csharpPINVOKE.mte_project_DataStore_get_ashrae_baseline_construction(swigCPtr, climate_zone, construction_year, building_scheme, construction_type_keyword, construction_assembly_keyword), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes project settings by handle; get_project_settings reads them back.
  /// </summary>
  public bool set_project_settings(ProjectSettings project_settings) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_set_project_settings(swigCPtr, ProjectSettings.getCPtr(project_settings));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the project settings into an owning wrapper.
  /// </summary>
  public ProjectSettings get_project_settings() {
    ProjectSettings ret = new ProjectSettings(mte_csharpPINVOKE.mte_project_DataStore_get_project_settings(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Writes simulation options by handle.
  /// </summary>
  public bool set_sim_options(SimOptions options) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_set_sim_options(swigCPtr, SimOptions.getCPtr(options));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads simulation options into an owning wrapper.
  /// </summary>
  public SimOptions get_sim_options() {
    SimOptions ret = new SimOptions(mte_csharpPINVOKE.mte_project_DataStore_get_sim_options(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Writes SunCast options by handle.
  /// </summary>
  public bool set_suncast_options(ixrarix.mte.suncast.SunCastOptions options) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_set_suncast_options(swigCPtr, ixrarix.mte.suncast.SunCastOptions.getCPtr(options));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads SunCast options into an owning wrapper.
  /// </summary>
  public ixrarix.mte.suncast.SunCastOptions get_suncast_options() {
    ixrarix.mte.suncast.SunCastOptions ret = new ixrarix.mte.suncast.SunCastOptions(mte_csharpPINVOKE.mte_project_DataStore_get_suncast_options(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Writes solar analysis options by handle.
  /// </summary>
  public bool set_solar_analysis_options(SolarAnalysisOptions options) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_set_solar_analysis_options(swigCPtr, SolarAnalysisOptions.getCPtr(options));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads solar analysis options into an owning wrapper.
  /// </summary>
  public SolarAnalysisOptions get_solar_analysis_options() {
    SolarAnalysisOptions ret = new SolarAnalysisOptions(mte_csharpPINVOKE.mte_project_DataStore_get_solar_analysis_options(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Returns the space keys that use the system named by system_id.
  /// </summary>
  public ixrarix.std.KeyVector spaces_using_apache_system(string system_id) {
    ixrarix.std.KeyVector ret = new ixrarix.std.KeyVector(mte_csharpPINVOKE.mte_project_DataStore_spaces_using_apache_system(swigCPtr, system_id), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Embeds a file described by the record and returns its key; compression_level is passed through
  /// unchanged.
  /// </summary>
  public Key insert_file(EmbeddedFileRecord details, int compression_level) {
    long ret = mte_csharpPINVOKE.mte_project_DataStore_insert_file__SWIG_0(swigCPtr, EmbeddedFileRecord.getCPtr(details), compression_level);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (Key)ret;
  }

  /// <summary>
  /// Overload without a compression level, using a separate native entry point.
  /// </summary>
  public Key insert_file(EmbeddedFileRecord details) {
    long ret = mte_csharpPINVOKE.mte_project_DataStore_insert_file__SWIG_1(swigCPtr, EmbeddedFileRecord.getCPtr(details));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (Key)ret;
  }

  /// <summary>
  /// Looks up an embedded file's key by file name; the key can be passed to get_file.
  /// </summary>
  public Key find_file(string filename) {
    long ret = mte_csharpPINVOKE.mte_project_DataStore_find_file(swigCPtr, filename);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (Key)ret;
  }

  /// <summary>
  /// Reads an embedded file record by key into an owning wrapper.
  /// </summary>
  public EmbeddedFileRecord get_file(Key id) {
    EmbeddedFileRecord ret = new EmbeddedFileRecord(mte_csharpPINVOKE.mte_project_DataStore_get_file(swigCPtr, (int)id), true);
    return ret;
  }

  /// <summary>
  /// Stores a vector of misc energy entries under a model key.
  /// </summary>
  public bool insert_misc_energy(Key model_id, ixrarix.std.MiscEnergyVector energies) {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_insert_misc_energy(swigCPtr, (int)model_id, ixrarix.std.MiscEnergyVector.getCPtr(energies));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the misc energy entries for a model key.
  /// </summary>
  public ixrarix.std.MiscEnergyVector get_misc_energy(Key model_id) {
    ixrarix.std.MiscEnergyVector ret = new ixrarix.std.MiscEnergyVector(mte_csharpPINVOKE.mte_project_DataStore_get_misc_energy(swigCPtr, (int)model_id), true);
    return ret;
  }

  /// <summary>
  /// Returns the native validity flag of the store.
  /// </summary>
  public bool is_valid() {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_is_valid(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Clears the native error state; get_and_clear_error reads and clears in one call.
  /// </summary>
  public void reset_error() {
    mte_csharpPINVOKE.mte_project_DataStore_reset_error(swigCPtr);
  }

  /// <summary>
  /// Reads the native error text without clearing it, so a later call still sees it until
  /// reset_error runs.
  /// </summary>
  public string get_error() {
    string ret = mte_csharpPINVOKE.mte_project_DataStore_get_error(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the error text and clears it in one native call.
  /// </summary>
  public string get_and_clear_error() {
    string ret = mte_csharpPINVOKE.mte_project_DataStore_get_and_clear_error(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native flag reported as was_upgraded.
  /// </summary>
  public bool was_upgraded() {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_was_upgraded(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native flag reported as is_temporary.
  /// </summary>
  public bool is_temporary() {
    bool ret = mte_csharpPINVOKE.mte_project_DataStore_is_temporary(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Builds a new owning wrapper from another DataStore. swigRelease runs first as the
  /// chained-constructor argument: ds must own its memory or ApplicationException is thrown, and ds
  /// is left disposed with a zero handle. The released pointer then goes to the native constructor,
  /// and the new native object belongs to this instance. A null ds hands the native constructor a
  /// zero handle. The pending-exception check after construction rethrows a native failure only
  /// once the wrapper exists.
  /// </summary>
  public DataStore(ixrarix.mte.project.DataStore ds) : this(mte_csharpPINVOKE.new_mte_project_DataStore(ixrarix.mte.project.DataStore.swigRelease(ds)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
