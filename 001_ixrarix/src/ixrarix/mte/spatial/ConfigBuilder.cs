/*
 * Wraps a native configuration builder behind a handle, forwarding each call through
 * mte_csharpPINVOKE and rethrowing any exception the native side left pending after the calls that
 * check for one. A builder is made from a DataStore or by taking over another builder. The for_
 * and with_ methods return further builders that do not own their native memory, so they can be
 * chained without deleting anything. from_framework, from_template, result and get_available_years
 * hand back new wrappers that the caller owns and should dispose. Disposal deletes the native
 * object only while this wrapper still owns it.
 */
namespace ixrarix.mte.spatial {

using System;
using System.Runtime.InteropServices;

public class ConfigBuilder : IDisposable {
  /// <summary>
  /// Native pointer, reset to zero once disposed or released; every call passes it unchanged.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposing must delete the native object; false for wrappers returned by the chaining
  /// methods.
  /// </summary>
  protected bool swigCMemOwn;

  internal ConfigBuilder(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null builder yields a zero handle, so the native call receives a null pointer instead of a
  /// NullReferenceException being raised here.
  /// </summary>
  internal static HandleRef getCPtr(ConfigBuilder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership out. The flag is cleared first so the following Dispose only zeroes this
  /// wrapper's handle and leaves the native object alive for the new holder. Throws
  /// ApplicationException when this wrapper does not own the memory.
  /// </summary>
  internal static HandleRef swigRelease(ConfigBuilder obj) {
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

  ~ConfigBuilder() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locked so the finalizer and an explicit Dispose cannot both delete. The flag is cleared before
  /// the delete and the handle is zeroed, so a second call does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_spatial_ConfigBuilder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ConfigBuilder(ixrarix.mte.project.DataStore store) : this(mte_csharpPINVOKE.new_mte_spatial_ConfigBuilder__SWIG_0(ixrarix.mte.project.DataStore.getCPtr(store)), true) {
  }

  /// <summary>
  /// Consumes arg0: its ownership passes to the native constructor and arg0 is left with a zero
  /// handle, so it must not be used afterwards. A non-owning arg0 throws before any native call.
  /// </summary>
  public ConfigBuilder(ConfigBuilder arg0) : this(mte_csharpPINVOKE.new_mte_spatial_ConfigBuilder__SWIG_1(ConfigBuilder.swigRelease(arg0)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public ixrarix.std.ConfigValues from_framework(ixrarix.mte.spatial.proxies.Framework framework, ixrarix.mte.spatial.proxies.FrameworkData data) {
    ixrarix.std.ConfigValues ret = new ixrarix.std.ConfigValues(mte_csharpPINVOKE.mte_spatial_ConfigBuilder_from_framework__SWIG_0(swigCPtr, (int)framework, ixrarix.mte.spatial.proxies.FrameworkData.getCPtr(data)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without FrameworkData; the enum is passed as its int value.
  /// </summary>
  public ixrarix.std.ConfigValues from_framework(ixrarix.mte.spatial.proxies.Framework framework) {
    return new ixrarix.std.ConfigValues(mte_csharpPINVOKE.mte_spatial_ConfigBuilder_from_framework__SWIG_1(swigCPtr, (int)framework), true);
  }

  public ixrarix.std.ConfigValues from_template(ixrarix.mte.spatial.proxies.MasterTemplate master_template) {
    ixrarix.std.ConfigValues ret = new ixrarix.std.ConfigValues(mte_csharpPINVOKE.mte_spatial_ConfigBuilder_from_template(swigCPtr, ixrarix.mte.spatial.proxies.MasterTemplate.getCPtr(master_template)), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned builder does not own its native memory, so disposing it only clears its handle.
  /// </summary>
  public ConfigBuilder for_building_type(ixrarix.mte.spatial.proxies.BuildingType building_type, uint energy_performance_year) {
    return new ConfigBuilder(mte_csharpPINVOKE.mte_spatial_ConfigBuilder_for_building_type(swigCPtr, (int)building_type, energy_performance_year), false);
  }

  public ConfigBuilder for_space_use_type(ixrarix.mte.spatial.proxies.SpaceUseType space_use_type, uint energy_performance_year) {
    return new ConfigBuilder(mte_csharpPINVOKE.mte_spatial_ConfigBuilder_for_space_use_type(swigCPtr, (int)space_use_type, energy_performance_year), false);
  }

  public ConfigBuilder with_glazing_frame_percentage(double percentage) {
    return new ConfigBuilder(mte_csharpPINVOKE.mte_spatial_ConfigBuilder_with_glazing_frame_percentage(swigCPtr, percentage), false);
  }

  /// <summary>
  /// Checks for a pending native exception before returning; weather_file is passed as a string.
  /// </summary>
  public ConfigBuilder with_constructions(string weather_file, ixrarix.mte.spatial.proxies.BuildingType building_type, uint fabric_performance_year) {
    ConfigBuilder ret = new ConfigBuilder(mte_csharpPINVOKE.mte_spatial_ConfigBuilder_with_constructions(swigCPtr, weather_file, (int)building_type, fabric_performance_year), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ixrarix.std.UIntSet get_available_years(ixrarix.mte.spatial.proxies.BuildingType building_type) {
    return new ixrarix.std.UIntSet(mte_csharpPINVOKE.mte_spatial_ConfigBuilder_get_available_years__SWIG_0(swigCPtr, (int)building_type), true);
  }

  public ixrarix.std.UIntSet get_available_years(ixrarix.mte.spatial.proxies.SpaceUseType space_use_type) {
    return new ixrarix.std.UIntSet(mte_csharpPINVOKE.mte_spatial_ConfigBuilder_get_available_years__SWIG_1(swigCPtr, (int)space_use_type), true);
  }

  /// <summary>
  /// Returns an owned ConfigValues, which the caller should dispose.
  /// </summary>
  public ixrarix.std.ConfigValues result() {
    return new ixrarix.std.ConfigValues(mte_csharpPINVOKE.mte_spatial_ConfigBuilder_result(swigCPtr), true);
  }

  public bool bad_state() {
    return mte_csharpPINVOKE.mte_spatial_ConfigBuilder_bad_state(swigCPtr);
  }

  public string last_error() {
    return mte_csharpPINVOKE.mte_spatial_ConfigBuilder_last_error(swigCPtr);
  }

  public void reset() {
    mte_csharpPINVOKE.mte_spatial_ConfigBuilder_reset(swigCPtr);
  }

}

}
