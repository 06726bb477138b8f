/*
 * Wraps native HVAC records as C# objects whose properties are get and set calls through
 * mte_csharpPINVOKE on a stored native pointer. Two patterns appear. UnitaryCoolingSystem,
 * WaterLoop and Zone derive from Component: their internal constructor hands the base a pointer
 * converted by the matching SWIGUpcast entry and keeps the derived pointer for its own calls, and
 * their Dispose override deletes through the derived entry before chaining to base.Dispose.
 * WaterTemperatures, ZoneAirflows, ZoneRoom and ZoneRoomInfo stand alone, each with its own
 * pointer, ownership flag, finalizer and Dispose. Nested objects come back as wrappers built with
 * cMemoryOwn false, and the string properties rethrow exceptions recorded during the native call.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Ownership is tracked by the swigCMemOwn flag inherited from Component, which this class reads
/// and clears. The parameterless Dispose that swigRelease calls is also inherited.
/// </summary>
public class UnitaryCoolingSystem : Component {
  /// <summary>
  /// This pointer is typed for the derived native object and is used for every property call here.
  /// The base constructor is given the upcast pointer instead.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor runs first and receives the result of
  /// mte_hvac_UnitaryCoolingSystem_SWIGUpcast with the same ownership flag; this class's own handle
  /// is set only afterwards.
  /// </summary>
  internal UnitaryCoolingSystem(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_UnitaryCoolingSystem_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UnitaryCoolingSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership to the caller the same way as the standalone wrappers, but the flag it
  /// checks and clears is the inherited one. A wrapper that does not own its object throws
  /// ApplicationException.
  /// </summary>
  internal static HandleRef swigRelease(UnitaryCoolingSystem obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      // For an owned wrapper over pointer P, the caller gets a handle to P. The wrapper keeps a
      // zero derived handle and no ownership.
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Tears down the derived handle first and then chains to Component, all under one lock on this
  /// object. C# locks are reentrant for the same thread, so a lock on this inside base.Dispose does
  /// not block.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this wrapper was already disposed or released, so a repeat call
      // deletes nothing here.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Deletes through the derived entry point only when owned. Clearing the shared flag first
        // leaves it false by the time base.Dispose runs.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_UnitaryCoolingSystem(swigCPtr);
        }
        // The handle is zeroed even when not owned, so later property calls pass a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This call runs on every Dispose, including when the derived handle was already zero.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Each of the three meter properties stores one Key, converted to int for the native call and
  /// cast back on read.
  /// </summary>
  public Key compressor_meter {
    set {
      mte_csharpPINVOKE.mte_hvac_UnitaryCoolingSystem_compressor_meter_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_UnitaryCoolingSystem_compressor_meter_get(swigCPtr);
      return ret;
    } 
  }

  public Key heat_rejection_meter {
    set {
      mte_csharpPINVOKE.mte_hvac_UnitaryCoolingSystem_heat_rejection_meter_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_UnitaryCoolingSystem_heat_rejection_meter_get(swigCPtr);
      return ret;
    } 
  }

  public Key supply_fan_meter {
    set {
      mte_csharpPINVOKE.mte_hvac_UnitaryCoolingSystem_supply_fan_meter_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_UnitaryCoolingSystem_supply_fan_meter_get(swigCPtr);
      return ret;
    } 
  }

  public double design_air_flow_rate {
    set {
      mte_csharpPINVOKE.mte_hvac_UnitaryCoolingSystem_design_air_flow_rate_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_UnitaryCoolingSystem_design_air_flow_rate_get(swigCPtr);
      return ret;
    } 
  }

  public bool extrapolate_performance_data {
    set {
      mte_csharpPINVOKE.mte_hvac_UnitaryCoolingSystem_extrapolate_performance_data_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_UnitaryCoolingSystem_extrapolate_performance_data_get(swigCPtr);
      return ret;
    } 
  }

  public double low_load_copr_degradation_factor {
    set {
      mte_csharpPINVOKE.mte_hvac_UnitaryCoolingSystem_low_load_copr_degradation_factor_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_UnitaryCoolingSystem_low_load_copr_degradation_factor_get(swigCPtr);
      return ret;
    } 
  }

  public double heat_rejection_fan_power {
    set {
      mte_csharpPINVOKE.mte_hvac_UnitaryCoolingSystem_heat_rejection_fan_power_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_UnitaryCoolingSystem_heat_rejection_fan_power_get(swigCPtr);
      return ret;
    } 
  }

  public double supply_fan_power {
    set {
      mte_csharpPINVOKE.mte_hvac_UnitaryCoolingSystem_supply_fan_power_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_UnitaryCoolingSystem_supply_fan_power_get(swigCPtr);
      return ret;
    } 
  }

  public PerformanceSurface performance_surface {
    set {
      // Passes the given PerformanceSurface's pointer, or a zero handle when value is null.
      mte_csharpPINVOKE.mte_hvac_UnitaryCoolingSystem_performance_surface_set(swigCPtr, PerformanceSurface.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_UnitaryCoolingSystem_performance_surface_get(swigCPtr);
      // Each read builds a new PerformanceSurface with cMemoryOwn false over the returned pointer,
      // so repeated reads give distinct C# objects; a zero pointer reads as null.
      PerformanceSurface ret = (cPtr == IntPtr.Zero) ? null : new PerformanceSurface(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a fresh native object that this wrapper owns, so disposing the wrapper deletes it
  /// through the derived entry point.
  /// </summary>
  public UnitaryCoolingSystem() : this(mte_csharpPINVOKE.new_mte_hvac_UnitaryCoolingSystem(), true) {
  }

}

/// <summary>
/// Follows the same derived-wrapper scheme as UnitaryCoolingSystem, using the WaterLoop entry
/// points for upcast, delete and field access.
/// </summary>
public class WaterLoop : Component {
  private HandleRef swigCPtr;

  internal WaterLoop(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_WaterLoop_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WaterLoop obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(WaterLoop obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// The order is fixed: the derived delete runs while the inherited flag is still true, and
  /// base.Dispose follows inside the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_WaterLoop(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public double design_loop_capacity {
    set {
      mte_csharpPINVOKE.mte_hvac_WaterLoop_design_loop_capacity_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_WaterLoop_design_loop_capacity_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// design_loop_capacity_sized is a separate native field from design_loop_capacity. Setting
  /// either property makes no change to the other on the C# side.
  /// </summary>
  public bool design_loop_capacity_sized {
    set {
      mte_csharpPINVOKE.mte_hvac_WaterLoop_design_loop_capacity_sized_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_WaterLoop_design_loop_capacity_sized_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The LoopFlowType value crosses the boundary as an int.
  /// </summary>
  public LoopFlowType flow_control {
    set {
      mte_csharpPINVOKE.mte_hvac_WaterLoop_flow_control_set(swigCPtr, (int)value);
    } 
    get {
      LoopFlowType ret = (LoopFlowType)mte_csharpPINVOKE.mte_hvac_WaterLoop_flow_control_get(swigCPtr);
      return ret;
    } 
  }

  public WaterLoop() : this(mte_csharpPINVOKE.new_mte_hvac_WaterLoop(), true) {
  }

}

/// <summary>
/// A standalone wrapper that owns its native object when built with the public constructor; it
/// deletes that object on Dispose or finalization only while it owns it.
/// </summary>
public class WaterTemperatures : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal WaterTemperatures(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WaterTemperatures obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(WaterTemperatures obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// The finalizer runs only when Dispose was never called, because Dispose suppresses
  /// finalization.
  /// </summary>
  ~WaterTemperatures() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locking on this makes concurrent Dispose calls delete at most once, and a zero handle makes
  /// repeat calls no-ops.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_WaterTemperatures(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public double design_water_loop_diff {
    set {
      mte_csharpPINVOKE.mte_hvac_WaterTemperatures_design_water_loop_diff_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_WaterTemperatures_design_water_loop_diff_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The LoopSWTResetType value crosses the boundary as an int in both directions.
  /// </summary>
  public LoopSWTResetType loop_swt_reset_type {
    set {
      mte_csharpPINVOKE.mte_hvac_WaterTemperatures_loop_swt_reset_type_set(swigCPtr, (int)value);
    } 
    get {
      LoopSWTResetType ret = (LoopSWTResetType)mte_csharpPINVOKE.mte_hvac_WaterTemperatures_loop_swt_reset_type_get(swigCPtr);
      return ret;
    } 
  }

  public double chilled_water_supply_temperature {
    set {
      mte_csharpPINVOKE.mte_hvac_WaterTemperatures_chilled_water_supply_temperature_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_WaterTemperatures_chilled_water_supply_temperature_get(swigCPtr);
      return ret;
    } 
  }

  public WaterTemperatures() : this(mte_csharpPINVOKE.new_mte_hvac_WaterTemperatures(), true) {
  }

}

/// <summary>
/// A derived wrapper like UnitaryCoolingSystem. Its id properties hold Key values rather than
/// wrapper objects, so reading them creates no wrappers that need disposal.
/// </summary>
public class Zone : Component {
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is upcast through mte_hvac_Zone_SWIGUpcast before the base is built, and the
  /// derived handle is stored afterwards.
  /// </summary>
  internal Zone(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_Zone_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Zone obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(Zone obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// The derived delete runs while the inherited flag is still true, and the flag is already false
  /// when base.Dispose runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_Zone(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The Key properties here are converted to int for the native setter and cast back from int on
  /// read.
  /// </summary>
  public Key master_room_id {
    set {
      mte_csharpPINVOKE.mte_hvac_Zone_master_room_id_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_Zone_master_room_id_get(swigCPtr);
      return ret;
    } 
  }

  public Key space_condition_inlet_connection_id {
    set {
      mte_csharpPINVOKE.mte_hvac_Zone_space_condition_inlet_connection_id_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_Zone_space_condition_inlet_connection_id_get(swigCPtr);
      return ret;
    } 
  }

  public Key ventilation_inlet_connection_id {
    set {
      mte_csharpPINVOKE.mte_hvac_Zone_ventilation_inlet_connection_id_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_Zone_ventilation_inlet_connection_id_get(swigCPtr);
      return ret;
    } 
  }

  public bool principal {
    set {
      mte_csharpPINVOKE.mte_hvac_Zone_principal_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_Zone_principal_get(swigCPtr);
      return ret;
    } 
  }

  public bool dual_inlet {
    set {
      mte_csharpPINVOKE.mte_hvac_Zone_dual_inlet_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_Zone_dual_inlet_get(swigCPtr);
      return ret;
    } 
  }

  public HvacZoneType zone_type {
    set {
      mte_csharpPINVOKE.mte_hvac_Zone_zone_type_set(swigCPtr, (int)value);
    } 
    get {
      HvacZoneType ret = (HvacZoneType)mte_csharpPINVOKE.mte_hvac_Zone_zone_type_get(swigCPtr);
      return ret;
    } 
  }

  public Zone() : this(mte_csharpPINVOKE.new_mte_hvac_Zone(), true) {
  }

}

/// <summary>
/// A standalone wrapper holding a single map property, with the same pointer, flag and finalizer
/// rules as WaterTemperatures.
/// </summary>
public class ZoneAirflows : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ZoneAirflows(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ZoneAirflows obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ZoneAirflows obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~ZoneAirflows() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_ZoneAirflows(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ixrarix.std.KeyToRoomAirflowsMap room_data_map {
    set {
      // Passes the map's pointer through getCPtr, which gives a zero handle for null.
      mte_csharpPINVOKE.mte_hvac_ZoneAirflows_room_data_map_set(swigCPtr, ixrarix.std.KeyToRoomAirflowsMap.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_ZoneAirflows_room_data_map_get(swigCPtr);
      // Each read builds a new KeyToRoomAirflowsMap with cMemoryOwn false over the returned
      // pointer; a zero pointer reads as null.
      ixrarix.std.KeyToRoomAirflowsMap ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.KeyToRoomAirflowsMap(cPtr, false);
      return ret;
    } 
  }

  public ZoneAirflows() : this(mte_csharpPINVOKE.new_mte_hvac_ZoneAirflows(), true) {
  }

}

/// <summary>
/// A standalone wrapper holding one room's Key and two airflow percentages.
/// </summary>
public class ZoneRoom : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ZoneRoom(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ZoneRoom obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ZoneRoom obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~ZoneRoom() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_ZoneRoom(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Key room_id {
    set {
      mte_csharpPINVOKE.mte_hvac_ZoneRoom_room_id_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_ZoneRoom_room_id_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Both percentages are doubles passed through unchanged, and no range check happens on the C#
  /// side.
  /// </summary>
  public double space_condition_air_flow_percentage {
    set {
      mte_csharpPINVOKE.mte_hvac_ZoneRoom_space_condition_air_flow_percentage_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_ZoneRoom_space_condition_air_flow_percentage_get(swigCPtr);
      return ret;
    } 
  }

  public double ventilation_air_flow_percentage {
    set {
      mte_csharpPINVOKE.mte_hvac_ZoneRoom_ventilation_air_flow_percentage_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_ZoneRoom_ventilation_air_flow_percentage_get(swigCPtr);
      return ret;
    } 
  }

  public ZoneRoom() : this(mte_csharpPINVOKE.new_mte_hvac_ZoneRoom(), true) {
  }

}

/// <summary>
/// A standalone wrapper mixing Key ids, an int and strings. Only the string properties check for a
/// pending exception after the native call.
/// </summary>
public class ZoneRoomInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ZoneRoomInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ZoneRoomInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(ZoneRoomInfo obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~ZoneRoomInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_ZoneRoomInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Key zone_id {
    set {
      mte_csharpPINVOKE.mte_hvac_ZoneRoomInfo_zone_id_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_ZoneRoomInfo_zone_id_get(swigCPtr);
      return ret;
    } 
  }

  public string zone_import_id {
    set {
      mte_csharpPINVOKE.mte_hvac_ZoneRoomInfo_zone_import_id_set(swigCPtr, value);
      // After the native setter returns, an exception recorded during the call is retrieved and
      // thrown from this setter.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_ZoneRoomInfo_zone_import_id_get(swigCPtr);
      // The pending check comes before the return, so a failed read throws instead of returning
      // ret.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string zone_reference {
    set {
      mte_csharpPINVOKE.mte_hvac_ZoneRoomInfo_zone_reference_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_ZoneRoomInfo_zone_reference_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// This value is passed as a plain int, with no conversion, unlike the Key properties.
  /// </summary>
  public int multiplex_layer {
    set {
      mte_csharpPINVOKE.mte_hvac_ZoneRoomInfo_multiplex_layer_set(swigCPtr, value);
    } 
    get {
      int ret = mte_csharpPINVOKE.mte_hvac_ZoneRoomInfo_multiplex_layer_get(swigCPtr);
      return ret;
    } 
  }

  public Key room_id {
    set {
      mte_csharpPINVOKE.mte_hvac_ZoneRoomInfo_room_id_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_ZoneRoomInfo_room_id_get(swigCPtr);
      return ret;
    } 
  }

  public string room_import_id {
    set {
      mte_csharpPINVOKE.mte_hvac_ZoneRoomInfo_room_import_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_ZoneRoomInfo_room_import_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Key room_space_id {
    set {
      mte_csharpPINVOKE.mte_hvac_ZoneRoomInfo_room_space_id_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_ZoneRoomInfo_room_space_id_get(swigCPtr);
      return ret;
    } 
  }

  public Key master_room_id {
    set {
      mte_csharpPINVOKE.mte_hvac_ZoneRoomInfo_master_room_id_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_ZoneRoomInfo_master_room_id_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native ZoneRoomInfo that this wrapper owns.
  /// </summary>
  public ZoneRoomInfo() : this(mte_csharpPINVOKE.new_mte_hvac_ZoneRoomInfo(), true) {
  }

}

}
