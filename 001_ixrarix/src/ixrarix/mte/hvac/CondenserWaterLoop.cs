/*
 * Wraps a native CondenserWaterLoop, a Component subtype. Its fields cover the heat rejection
 * device choice, nested cooling tower and dry fluid cooler settings, dedicated ewc pumps,
 * economizer and flow flags, and supply temperatures tied to wetbulb thresholds. Scalar and enum
 * fields are copied across the boundary on each get or set. Object fields return non-owning
 * wrappers over native memory reached through this loop. The base Component holds the upcast
 * pointer and this class holds the derived one, and the two share one ownership flag.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

public class CondenserWaterLoop : Component {
  /// <summary>
  /// Holds the derived pointer that every property below uses. It is distinct from the base handle.
  /// </summary>
  private HandleRef swigCPtr;

  internal CondenserWaterLoop(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CondenserWaterLoop obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(CondenserWaterLoop obj) {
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
  /// Deletes through the derived native delete while owned, clears the flag and zeroes this handle.
  /// Component.Dispose then runs without a second delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_CondenserWaterLoop(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public bool dedicated_ewc_chillers_used {
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_dedicated_ewc_chillers_used_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_dedicated_ewc_chillers_used_get(swigCPtr);
    } 
  }

  public HeatRejectionDevice heat_rejection_device_type {
    set {
      // The enum crosses the boundary as int, and reading casts it back without checking that it
      // is a named member.
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_heat_rejection_device_type_set(swigCPtr, (int)value);
    } 
    get {
      return (HeatRejectionDevice)mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_heat_rejection_device_type_get(swigCPtr);
    } 
  }

  public CoolingTower cooling_tower {
    set {
      // A null tower is sent as a zero handle. The setter leaves the passed wrapper's ownership
      // flag unchanged.
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_cooling_tower_set(swigCPtr, CoolingTower.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_cooling_tower_get(swigCPtr);
      // Each read builds a new non-owning wrapper over the returned pointer, and disposing it
      // frees nothing.
      return (cPtr == IntPtr.Zero) ? null : new CoolingTower(cPtr, false);
    } 
  }

  public DryFluidCooler dry_fluid_cooler {
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_dry_fluid_cooler_set(swigCPtr, DryFluidCooler.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_dry_fluid_cooler_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new DryFluidCooler(cPtr, false);
    } 
  }

  public ixrarix.std.PumpComponentsArray dedicated_ewc_pumps {
    set {
      // The pump array is exchanged by handle like the nested objects, and reads yield a
      // non-owning wrapper.
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_dedicated_ewc_pumps_set(swigCPtr, ixrarix.std.PumpComponentsArray.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_dedicated_ewc_pumps_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.PumpComponentsArray(cPtr, false);
    } 
  }

  public bool waterside_economizer_used {
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_waterside_economizer_used_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_waterside_economizer_used_get(swigCPtr);
    } 
  }

  public double design_temperature_diff {
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_design_temperature_diff_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_design_temperature_diff_get(swigCPtr);
    } 
  }

  public EnteringWaterTempSetpoint entering_water_setpoint {
    set {
      // The setpoint enum is passed to the native setter as int and cast back on read.
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_entering_water_setpoint_set(swigCPtr, (int)value);
    } 
    get {
      return (EnteringWaterTempSetpoint)mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_entering_water_setpoint_get(swigCPtr);
    } 
  }

  public double water_constant_value {
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_water_constant_value_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_water_constant_value_get(swigCPtr);
    } 
  }

  public LoopFlowType loop_flow_control {
    set {
      // The flow control enum is passed as int both ways, like the other enum fields.
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_loop_flow_control_set(swigCPtr, (int)value);
    } 
    get {
      return (LoopFlowType)mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_loop_flow_control_get(swigCPtr);
    } 
  }

  public double loop_flow_rate {
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_loop_flow_rate_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_loop_flow_rate_get(swigCPtr);
    } 
  }

  public bool design_flow_rate_used {
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_design_flow_rate_used_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_design_flow_rate_used_get(swigCPtr);
    } 
  }

  public double outdoor_wetbulb_temperature_high_threshold {
    set {
      // Each threshold and temperature value from here on has its own native call, so setting one
      // leaves the others as they were.
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_outdoor_wetbulb_temperature_high_threshold_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_outdoor_wetbulb_temperature_high_threshold_get(swigCPtr);
    } 
  }

  public double supply_temperature_at_above_high_threshold {
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_supply_temperature_at_above_high_threshold_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_supply_temperature_at_above_high_threshold_get(swigCPtr);
    } 
  }

  public double outdoor_wetbulb_temperature_low_threshold {
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_outdoor_wetbulb_temperature_low_threshold_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_outdoor_wetbulb_temperature_low_threshold_get(swigCPtr);
    } 
  }

  public double supply_temperature_at_below_low_threshold {
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_supply_temperature_at_below_low_threshold_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_supply_temperature_at_below_low_threshold_get(swigCPtr);
    } 
  }

  public double fixed_approach_between_high_and_low_threshold {
    set {
      mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_fixed_approach_between_high_and_low_threshold_set(swigCPtr, value);
    } 
    get {
      return mte_csharpPINVOKE.mte_hvac_CondenserWaterLoop_fixed_approach_between_high_and_low_threshold_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Allocates a new native loop that this wrapper owns, so Dispose deletes it.
  /// </summary>
  public CondenserWaterLoop() : this(mte_csharpPINVOKE.new_mte_hvac_CondenserWaterLoop(), true) {
  }

}

}
