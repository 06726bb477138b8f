/*
 * Declares eleven enums with no named members and a set of managed handles over native objects.
 * Most handles only hold a pointer and an ownership flag: code in this assembly wraps a native
 * pointer through the internal constructor and passes it back through getCPtr, and the wrapper
 * never frees it. Component and Room differ because they implement IDisposable with a finalizer.
 * When created as owners, they delete their native object through the matching native delete call
 * exactly once, either on Dispose or when the GC finalizes them.
 */
namespace ixrarix.mte.hvac {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// With no named members, a ComponentCategory value is only an integer; casting any int to it
/// succeeds without a range check.
/// </summary>
public enum ComponentCategory {
}

public enum ConnectionIndexType {
}

/// <summary>
/// Like the other enums here, it names no values, so code must compare against raw integers.
/// </summary>
public enum EnteringWaterTempSetpoint {
}

public enum HeatRejectionDevice {
}

public enum HvacZoneType {
}

public enum LoopFlowType {
}

public enum LoopSWTResetType {
}

/// <summary>
/// Carries no named members; any int casts to it unchecked.
/// </summary>
public enum ProfileVariation {
}

public enum RoomUnitSensorLocation {
}

public enum SensedVariable {
}

/// <summary>
/// Another memberless enum; a value is just the integer it was cast from.
/// </summary>
public enum SensorLocationType {
}

public class ActiveDuct {
  /// <summary>
  /// Holds the native pointer together with this wrapper, so platform-invoke calls keep the wrapper
  /// alive until they return.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when the wrapper was created as the owner; it is protected, so derived classes can read
  /// or change it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal, so only code in this assembly can wrap a raw native pointer.
  /// </summary>
  internal ActiveDuct(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps null to a zero handle, so native code receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(ActiveDuct obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class AdvancedCoolingCoil {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AdvancedCoolingCoil(IntPtr cPtr, bool cMemoryOwn) {
    // Ownership is recorded, but this class has no Dispose or finalizer, so it never deletes the
    // native object whatever cMemoryOwn says.
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AdvancedCoolingCoil obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class AirToAirHeatPumpManager {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AirToAirHeatPumpManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AirToAirHeatPumpManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class ChillerConditionData {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ChillerConditionData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ChillerConditionData obj) {
    // Null-safe: callers can pass a missing ChillerConditionData straight to a native call as a
    // zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class ControllerWithSensor {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ControllerWithSensor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ControllerWithSensor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class CoolingCoil {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CoolingCoil(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // The wrapper is registered as the HandleRef wrapper, so it stays reachable for the length of
    // each native call that takes it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CoolingCoil obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class CoolingTower {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CoolingTower(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CoolingTower obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class Damper {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Damper(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Damper obj) {
    // Returns the stored handle itself, so a native call sees the same pointer the constructor was
    // given.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class DhwZone {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DhwZone(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DhwZone obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class DryFluidCooler {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DryFluidCooler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DryFluidCooler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class Fan {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Fan(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // Stores the pointer unchecked; a zero cPtr gives a wrapper whose handle is already zero.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Fan obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class HeatingCoil {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal HeatingCoil(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HeatingCoil obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class HvacNetwork {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal HvacNetwork(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HvacNetwork obj) {
    // A null HvacNetwork reaches native code as a zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class PerformanceSurface {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PerformanceSurface(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PerformanceSurface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class Plenum {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Plenum(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Plenum obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class PrototypeSystem {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PrototypeSystem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // Nothing here frees the native object, so its lifetime stays with whatever created it
    // natively.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PrototypeSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class Boiler {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Boiler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Boiler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class ChilledWaterLoop {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ChilledWaterLoop(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ChilledWaterLoop obj) {
    // Null handling matches the other handles: a zero handle replaces a null reference.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class CoolingEquipment {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CoolingEquipment(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CoolingEquipment obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class DhwSystem {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DhwSystem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DhwSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class DxCoolingSystem {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DxCoolingSystem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // Keeps the pointer unchanged for every later getCPtr call; nothing here ever replaces it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DxCoolingSystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class EnhancedBoiler {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EnhancedBoiler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EnhancedBoiler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class GenericCoolingSource {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal GenericCoolingSource(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GenericCoolingSource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class GenericHeatSource {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal GenericHeatSource(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GenericHeatSource obj) {
    // A null GenericHeatSource becomes a zero handle rather than a managed exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class HeatRecovery {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal HeatRecovery(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HeatRecovery obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class HotWaterLoop {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal HotWaterLoop(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HotWaterLoop obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class MultiplexInlet {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MultiplexInlet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // No finalizer follows, so this wrapper never frees the native object, even when constructed
    // as its owner.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MultiplexInlet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class MultiplexOutlet {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MultiplexOutlet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MultiplexOutlet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class Radiator {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Radiator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Radiator obj) {
    // A null argument yields a zero handle for the native side.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SprayChamber {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SprayChamber(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SprayChamber obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class Timeswitch {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Timeswitch(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Timeswitch obj) {
    // Like the other non-disposable handles, it returns the stored handle unchanged and releases
    // nothing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class Component : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native component; pass false for pointers that
  /// the native side still owns.
  /// </summary>
  internal Component(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Component obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, and deletes only when the wrapper still owns the
  /// object.
  /// </summary>
  ~Component() {
    Dispose(false);
  }

  /// <summary>
  /// Suppressing finalization after an explicit Dispose keeps the finalizer from running a second,
  /// redundant pass.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking on this object serialises Dispose with the finalizer. For example, calling Dispose()
    // twice makes the first call delete the object, while the second sees a zero handle and skips.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the native delete, so even a re-entrant call under the same lock cannot
          // delete twice.
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_Component(swigCPtr);
        }
        // Zeroed for owning and non-owning wrappers alike, so every later getCPtr hands native
        // code a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
}

public class Room : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Passing cMemoryOwn true makes this wrapper responsible for calling delete_mte_hvac_Room.
  /// </summary>
  internal Room(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Room obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Room() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Uses the same guard as Component: lock, zero check, then clear ownership before deleting.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_mte_hvac_Room(swigCPtr);
        }
        // After this, further Dispose calls and the finalizer find nothing to release.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }
}

}
