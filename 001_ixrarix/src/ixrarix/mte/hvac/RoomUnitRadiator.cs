/*
 * Wraps a native radiator room-unit object so managed code can read and write its fields. A
 * RoomUnitRadiator holds a handle to the native object, and each property forwards its get or set
 * to a matching mte_csharpPINVOKE entry point, converting Key and enum-like values to and from int
 * on the way. The public constructor creates a new native object and owns it, while the internal
 * constructor wraps an existing pointer with or without ownership. Dispose deletes the native
 * object only while this wrapper owns it, and swigRelease hands that ownership to the caller
 * instead. String properties also rethrow any exception the native side left pending during the
 * call.
 */
using System;
using System.Runtime.InteropServices;

namespace ixrarix.mte.hvac {
/// <summary>
/// Derives from Component, whose constructor receives the pointer upcast to the base type, so the
/// base part and this class each hold their own handle to the same native object.
/// </summary>
public class RoomUnitRadiator : Component {
  /// <summary>
  /// Handle to the native object as this type, used by every accessor below. HandleRef keeps this
  /// wrapper reachable for the length of each native call, so the garbage collector cannot finalize
  /// it mid-call. Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides who deletes the native object: true makes this wrapper delete it in
  /// Dispose, and false leaves deletion to whoever owns it. The base receives the pointer after it
  /// is upcast, so the Component side sees the object through its own type while swigCPtr keeps the
  /// radiator view.
  /// </summary>
  internal RoomUnitRadiator(IntPtr cPtr, bool cMemoryOwn) : base(mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the handle to pass this object into native calls. A null wrapper maps to a zero
  /// handle, so callers can pass null through without checking it first.
  /// </summary>
  internal static HandleRef getCPtr(RoomUnitRadiator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Moves ownership of the native object out of this wrapper and returns its handle. For example,
  /// a wrapper made with the public constructor has swigCMemOwn true: the flag is cleared, Dispose
  /// then zeroes swigCPtr without deleting anything, and the caller receives the original pointer.
  /// A wrapper that never owned its object throws ApplicationException, and a null argument returns
  /// a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(RoomUnitRadiator obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      // Copied before Dispose runs, because Dispose replaces swigCPtr with a zero handle.
      HandleRef ptr = obj.swigCPtr;
      // Clearing the flag before Dispose is what stops Dispose from deleting the object that the
      // caller is about to receive.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Runs under a lock on this wrapper, so two threads disposing at once cannot both reach the
  /// delete call. A second call finds a zero handle, skips the native part and goes straight to
  /// base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so even if the delete throws, a later
          // Dispose finds the flag false and does not try to delete again.
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_RoomUnitRadiator(swigCPtr);
        }
        // Zeroed whether or not this wrapper owned the object, so the wrapper stops referring to
        // it either way.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called on every pass, repeated ones included, so the base class always runs its own
      // disposal.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Key values cross the native boundary as int: the setter casts to int and the getter casts the
  /// result back to Key. Every accessor in this class passes swigCPtr as it stands, and after
  /// Dispose that is a zero handle, so use these properties only on a wrapper that has not been
  /// disposed.
  /// </summary>
  public Key loop_circuit_id {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_loop_circuit_id_set(swigCPtr, (int)value);
    } 
    get {
      // Nothing is cached on the managed side. Each read calls the native getter, so it returns
      // whatever the native field holds at that moment.
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_loop_circuit_id_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// Uses the same int round trip as loop_circuit_id, as does every Key-typed property further
  /// down.
  /// </summary>
  public Key on_off_controller_id {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_on_off_controller_id_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_on_off_controller_id_get(swigCPtr);
      return ret;
    } 
  } 

  public Key model_id {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_model_id_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_model_id_get(swigCPtr);
      return ret;
    } 
  } 

  public Key thermal_source_id {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_thermal_source_id_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_thermal_source_id_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// bool passes straight through with no cast; how it is marshalled to the native type is set by
  /// the declaration in mte_csharpPINVOKE.
  /// </summary>
  public bool setpoint_sensor_enabled {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_setpoint_sensor_enabled_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_setpoint_sensor_enabled_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// Typed RoomUnitSensorLocation, a different type from the SensorLocationType used by
  /// flow_proportional_sensor_location and temp_proportional_sensor_location, so values cannot be
  /// assigned between them without a cast.
  /// </summary>
  public RoomUnitSensorLocation sensor_location {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_sensor_location_set(swigCPtr, (int)value);
    } 
    get {
      // The int returned by native code is cast back with no check here, so the managed side
      // performs no validation of the value it receives.
      RoomUnitSensorLocation ret = (RoomUnitSensorLocation)mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_sensor_location_get(swigCPtr);
      return ret;
    } 
  } 

  public Key on_off_sensor_room_id {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_on_off_sensor_room_id_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_on_off_sensor_room_id_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// Same type as flow_proportional_sensed_variable and temp_proportional_sensed_variable, but each
  /// of the three reads and writes its own native field.
  /// </summary>
  public SensedVariable sensed_variable {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_sensed_variable_set(swigCPtr, (int)value);
    } 
    get {
      SensedVariable ret = (SensedVariable)mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_sensed_variable_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// ProfileVariation is also the type of flow_midband_mode, temp_midband_mode and
  /// setpoint_system_variation_mode. Each has a separate native setter, so changing one leaves the
  /// others as they were.
  /// </summary>
  public ProfileVariation setpoint_variation_mode {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_setpoint_variation_mode_set(swigCPtr, (int)value);
    } 
    get {
      ProfileVariation ret = (ProfileVariation)mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_setpoint_variation_mode_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// Doubles pass by value with no conversion and no range check on this side, so any value,
  /// including NaN or a negative number, reaches the native setter unchanged.
  /// </summary>
  public double setpoint_value {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_setpoint_value_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_setpoint_value_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// Like setpoint_value, this is stored as given. The managed side does not compare it with
  /// setpoint_value or with any other field.
  /// </summary>
  public double dead_band_value {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_dead_band_value_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_dead_band_value_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// Stored as its own native bool; nothing on the managed side ties it to setpoint_sensor_enabled
  /// or to the other flags.
  /// </summary>
  public bool high_sensor_input {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_high_sensor_input_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_high_sensor_input_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// Kept separate from prop_flow_radiant_fraction and prop_temp_radiant_fraction below; setting
  /// any one of the three does not change the other two.
  /// </summary>
  public double radiant_fraction {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_radiant_fraction_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_radiant_fraction_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// orientation and slope below share the same plain double pass-through, with counterparts
  /// prop_flow_orientation, prop_flow_slope, prop_temp_orientation and prop_temp_slope held in
  /// their own native fields.
  /// </summary>
  public double orientation {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_orientation_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_orientation_get(swigCPtr);
      return ret;
    } 
  } 

  public double slope {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_slope_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_slope_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// The string properties are the only ones in this class that check SWIGPendingException after
  /// the native call. The native side can record an exception during the call, and it is rethrown
  /// here as a managed exception instead of being lost.
  /// </summary>
  public string timeswitch_profile_id {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_timeswitch_profile_id_set(swigCPtr, value);
      // Checked right after the native call, before the setter returns, so the caller sees the
      // failure on the same assignment that caused it.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_timeswitch_profile_id_get(swigCPtr);
      // When an exception is pending, the string in ret is discarded and the caller gets the
      // exception instead of a value.
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  } 

  /// <summary>
  /// Starts the flow_ group, which runs through flow_for_max_control_signal. The temp_ group that
  /// begins at temp_proportional_control repeats it with the same types in the same order, and each
  /// property in either group is backed by its own native field.
  /// </summary>
  public bool flow_proportional_control {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_proportional_control_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_proportional_control_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// This Key field and flow_proportional_sensor_room_id below belong to the flow_ group and are
  /// set independently of the matching fields in the temp_ group and of on_off_controller_id and
  /// on_off_sensor_room_id.
  /// </summary>
  public Key flow_proportional_controller_id {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_proportional_controller_id_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_proportional_controller_id_get(swigCPtr);
      return ret;
    } 
  } 

  public Key flow_proportional_sensor_room_id {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_proportional_sensor_room_id_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_proportional_sensor_room_id_get(swigCPtr);
      return ret;
    } 
  } 

  public SensedVariable flow_proportional_sensed_variable {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_proportional_sensed_variable_set(swigCPtr, (int)value);
    } 
    get {
      SensedVariable ret = (SensedVariable)mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_proportional_sensed_variable_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// Uses SensorLocationType, not the RoomUnitSensorLocation type of sensor_location, so an int
  /// that is valid for one need not be meaningful for the other.
  /// </summary>
  public SensorLocationType flow_proportional_sensor_location {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_proportional_sensor_location_set(swigCPtr, (int)value);
    } 
    get {
      SensorLocationType ret = (SensorLocationType)mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_proportional_sensor_location_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// Same ProfileVariation round trip as setpoint_variation_mode, stored in a field of its own.
  /// </summary>
  public ProfileVariation flow_midband_mode {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_midband_mode_set(swigCPtr, (int)value);
    } 
    get {
      ProfileVariation ret = (ProfileVariation)mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_midband_mode_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// The flow_ doubles from here to flow_setpoint_value2_profile are plain pass-throughs; none of
  /// them is derived from another on the managed side.
  /// </summary>
  public double flow_midband {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_midband_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_midband_get(swigCPtr);
      return ret;
    } 
  } 

  public double flow_setpoint_offset_profile_value {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_setpoint_offset_profile_value_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_setpoint_offset_profile_value_get(swigCPtr);
      return ret;
    } 
  } 

  public double flow_setpoint_offset_zn_rm_value {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_setpoint_offset_zn_rm_value_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_setpoint_offset_zn_rm_value_get(swigCPtr);
      return ret;
    } 
  } 

  public double flow_setpoint_value1_profile {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_setpoint_value1_profile_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_setpoint_value1_profile_get(swigCPtr);
      return ret;
    } 
  } 

  public double flow_setpoint_value2_profile {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_setpoint_value2_profile_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_setpoint_value2_profile_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// Follows the same pending-exception check as timeswitch_profile_id on both set and get.
  /// </summary>
  public string flow_midband_profile_id {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_midband_profile_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_midband_profile_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  } 

  /// <summary>
  /// A separate string field from flow_midband_profile_id, and neither setter touches the other.
  /// </summary>
  public string flow_midband_compact_profile_id {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_midband_compact_profile_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_midband_compact_profile_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  } 

  /// <summary>
  /// This flag and flow_setpoint_offset_zn_rm_check are independent bools. The managed side does
  /// not link them to flow_setpoint_offset_profile_value or flow_setpoint_offset_zn_rm_value.
  /// </summary>
  public bool flow_setpoint_offset_profile_check {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_setpoint_offset_profile_check_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_setpoint_offset_profile_check_get(swigCPtr);
      return ret;
    } 
  } 

  public bool flow_setpoint_offset_zn_rm_check {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_setpoint_offset_zn_rm_check_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_setpoint_offset_zn_rm_check_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// prop_flow_radiant_fraction, prop_flow_orientation and prop_flow_slope mirror radiant_fraction,
  /// orientation and slope in type but are stored apart from them.
  /// </summary>
  public double prop_flow_radiant_fraction {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_prop_flow_radiant_fraction_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_prop_flow_radiant_fraction_get(swigCPtr);
      return ret;
    } 
  } 

  public double prop_flow_orientation {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_prop_flow_orientation_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_prop_flow_orientation_get(swigCPtr);
      return ret;
    } 
  } 

  public double prop_flow_slope {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_prop_flow_slope_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_prop_flow_slope_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// This bandwidth and the max-change and control-signal doubles that follow are passed as given;
  /// no ordering between flow_for_min_control_signal and flow_for_max_control_signal is enforced
  /// here.
  /// </summary>
  public double flow_proportional_bandwidth {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_proportional_bandwidth_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_proportional_bandwidth_get(swigCPtr);
      return ret;
    } 
  } 

  public double flow_max_change_per_time_step {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_max_change_per_time_step_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_max_change_per_time_step_get(swigCPtr);
      return ret;
    } 
  } 

  public double flow_for_min_control_signal {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_for_min_control_signal_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_for_min_control_signal_get(swigCPtr);
      return ret;
    } 
  } 

  public double flow_for_max_control_signal {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_for_max_control_signal_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_flow_for_max_control_signal_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// Starts the temp_ group, which runs through temp_for_max_control_signal and repeats the flow_
  /// group's types in the same order, each property writing its own native field.
  /// </summary>
  public bool temp_proportional_control {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_proportional_control_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_proportional_control_get(swigCPtr);
      return ret;
    } 
  } 

  public Key temp_proportional_controller_id {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_proportional_controller_id_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_proportional_controller_id_get(swigCPtr);
      return ret;
    } 
  } 

  public Key temp_proportional_sensor_room_id {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_proportional_sensor_room_id_set(swigCPtr, (int)value);
    } 
    get {
      Key ret = (Key)mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_proportional_sensor_room_id_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// SensedVariable again, the third property of this type, with its own native field.
  /// </summary>
  public SensedVariable temp_proportional_sensed_variable {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_proportional_sensed_variable_set(swigCPtr, (int)value);
    } 
    get {
      SensedVariable ret = (SensedVariable)mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_proportional_sensed_variable_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// SensorLocationType, matching flow_proportional_sensor_location rather than sensor_location.
  /// </summary>
  public SensorLocationType temp_proportional_sensor_location {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_proportional_sensor_location_set(swigCPtr, (int)value);
    } 
    get {
      SensorLocationType ret = (SensorLocationType)mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_proportional_sensor_location_get(swigCPtr);
      return ret;
    } 
  } 

  public ProfileVariation temp_midband_mode {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_midband_mode_set(swigCPtr, (int)value);
    } 
    get {
      ProfileVariation ret = (ProfileVariation)mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_midband_mode_get(swigCPtr);
      return ret;
    } 
  } 

  public double temp_midband {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_midband_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_midband_get(swigCPtr);
      return ret;
    } 
  } 

  public double temp_setpoint_offset_profile_value {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_setpoint_offset_profile_value_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_setpoint_offset_profile_value_get(swigCPtr);
      return ret;
    } 
  } 

  public double temp_setpoint_offset_zn_rm_value {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_setpoint_offset_zn_rm_value_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_setpoint_offset_zn_rm_value_get(swigCPtr);
      return ret;
    } 
  } 

  public double temp_setpoint_value1_profile {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_setpoint_value1_profile_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_setpoint_value1_profile_get(swigCPtr);
      return ret;
    } 
  } 

  public double temp_setpoint_value2_profile {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_setpoint_value2_profile_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_setpoint_value2_profile_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// Same pending-exception handling as the other string properties; a failure in the native setter
  /// surfaces here as a managed throw.
  /// </summary>
  public string temp_midband_profile_id {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_midband_profile_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_midband_profile_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  } 

  /// <summary>
  /// Stored apart from temp_midband_profile_id, like its flow_ counterpart.
  /// </summary>
  public string temp_midband_compact_profile_id {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_midband_compact_profile_id_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_midband_compact_profile_id_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  } 

  /// <summary>
  /// This flag and temp_setpoint_offset_zn_rm_check are stored as independent bools, with no link
  /// on this side to the offset values above.
  /// </summary>
  public bool temp_setpoint_offset_profile_check {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_setpoint_offset_profile_check_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_setpoint_offset_profile_check_get(swigCPtr);
      return ret;
    } 
  } 

  public bool temp_setpoint_offset_zn_rm_check {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_setpoint_offset_zn_rm_check_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_setpoint_offset_zn_rm_check_get(swigCPtr);
      return ret;
    } 
  } 

  public double prop_temp_radiant_fraction {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_prop_temp_radiant_fraction_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_prop_temp_radiant_fraction_get(swigCPtr);
      return ret;
    } 
  } 

  public double prop_temp_orientation {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_prop_temp_orientation_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_prop_temp_orientation_get(swigCPtr);
      return ret;
    } 
  } 

  public double prop_temp_slope {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_prop_temp_slope_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_prop_temp_slope_get(swigCPtr);
      return ret;
    } 
  } 

  public double temp_proportional_bandwidth {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_proportional_bandwidth_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_proportional_bandwidth_get(swigCPtr);
      return ret;
    } 
  } 

  public double temp_max_change_per_time_step {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_max_change_per_time_step_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_max_change_per_time_step_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// As in the flow_ group, no ordering between the min and max control-signal values is checked
  /// here.
  /// </summary>
  public double temp_for_min_control_signal {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_for_min_control_signal_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_for_min_control_signal_get(swigCPtr);
      return ret;
    } 
  } 

  public double temp_for_max_control_signal {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_for_max_control_signal_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_temp_for_max_control_signal_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// Declared as double rather than an integer type, so fractional values pass through unchanged;
  /// nothing here rounds or validates them.
  /// </summary>
  public double number_of_units {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_number_of_units_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_number_of_units_get(swigCPtr);
      return ret;
    } 
  } 

  public bool is_water_loop_supply_temperature_used {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_is_water_loop_supply_temperature_used_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_is_water_loop_supply_temperature_used_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// A fourth ProfileVariation field, separate from setpoint_variation_mode even though both carry
  /// the same type.
  /// </summary>
  public ProfileVariation setpoint_system_variation_mode {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_setpoint_system_variation_mode_set(swigCPtr, (int)value);
    } 
    get {
      ProfileVariation ret = (ProfileVariation)mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_setpoint_system_variation_mode_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// setpoint_value1_zn_rm and setpoint_value2_zn_rm are two separate doubles; the managed side
  /// enforces no relation between them.
  /// </summary>
  public double setpoint_value1_zn_rm {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_setpoint_value1_zn_rm_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_setpoint_value1_zn_rm_get(swigCPtr);
      return ret;
    } 
  } 

  public double setpoint_value2_zn_rm {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_setpoint_value2_zn_rm_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_setpoint_value2_zn_rm_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// Passed through as given, with no check against zero or negative values on this side.
  /// </summary>
  public double throttling_range {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_throttling_range_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_throttling_range_get(swigCPtr);
      return ret;
    } 
  } 

  public double setpoint_offset_zn_rm_value {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_setpoint_offset_zn_rm_value_set(swigCPtr, value);
    } 
    get {
      double ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_setpoint_offset_zn_rm_value_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// Stored apart from flow_setpoint_offset_zn_rm_check and temp_setpoint_offset_zn_rm_check.
  /// </summary>
  public bool setpoint_offset_zn_rm_check {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_setpoint_offset_zn_rm_check_set(swigCPtr, value);
    } 
    get {
      bool ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_setpoint_offset_zn_rm_check_get(swigCPtr);
      return ret;
    } 
  } 

  /// <summary>
  /// Uses the same pending-exception check as the other string properties.
  /// </summary>
  public string setpoint_profile_id_zn_rm {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_setpoint_profile_id_zn_rm_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_setpoint_profile_id_zn_rm_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  } 

  /// <summary>
  /// A separate string field from setpoint_profile_id_zn_rm, with its own native getter and setter.
  /// </summary>
  public string setpoint_switching_profile_id_zn_rm {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_setpoint_switching_profile_id_zn_rm_set(swigCPtr, value);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_setpoint_switching_profile_id_zn_rm_get(swigCPtr);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  } 

  /// <summary>
  /// Each read wraps the native vector in a new KeyVector object, so two reads give two distinct
  /// managed objects; compare their contents, not their references.
  /// </summary>
  public ixrarix.std.KeyVector and_connections {
    set {
      // Only the handle from KeyVector.getCPtr is passed to native code.
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_and_connections_set(swigCPtr, ixrarix.std.KeyVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_and_connections_get(swigCPtr);
      // A zero pointer maps to null, so callers must handle a null vector. The false argument
      // marks the returned wrapper as not owning the native memory.
      ixrarix.std.KeyVector ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.KeyVector(cPtr, false);
      return ret;
    } 
  } 

  /// <summary>
  /// Same pattern as and_connections, backed by a separate native field.
  /// </summary>
  public ixrarix.std.KeyVector or_connections {
    set {
      mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_or_connections_set(swigCPtr, ixrarix.std.KeyVector.getCPtr(value));
    } 
    get {
      IntPtr cPtr = mte_csharpPINVOKE.mte_hvac_RoomUnitRadiator_or_connections_get(swigCPtr);
      ixrarix.std.KeyVector ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.KeyVector(cPtr, false);
      return ret;
    } 
  } 

  /// <summary>
  /// Creates a new native radiator and passes true for ownership, so this wrapper deletes it in
  /// Dispose unless swigRelease hands it off first.
  /// </summary>
  public RoomUnitRadiator() : this(mte_csharpPINVOKE.new_mte_hvac_RoomUnitRadiator(), true) {
  }

}

}
