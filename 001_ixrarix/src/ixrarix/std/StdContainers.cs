/*
 * Gives C# a typed, opaque handle for each of these native containers, whose contents stay in
 * native memory. Every class has the same shape. An internal constructor stores the native pointer
 * in a HandleRef along with the ownership flag the caller passed. The internal static getCPtr
 * hands that HandleRef, or a zero handle for null, to native calls. None of these classes reads or
 * changes its contents in C#, and none has Dispose or a finalizer, so nothing here deletes the
 * native object.
 */
namespace ixrarix.std {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// No public constructor exists, so a wrapper of this map can only come from code in this assembly
/// that already holds a native pointer.
/// </summary>
public class AirExchIdStringMap {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AirExchIdStringMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AirExchIdStringMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class ApSysVector {
  /// <summary>
  /// Private: only getCPtr lets other code see the native address, and only as a HandleRef.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ApSysVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ApSysVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class ByteVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cPtr is not checked; a zero pointer gives a wrapper whose getCPtr returns the same zero handle
  /// a null wrapper would.
  /// </summary>
  internal ByteVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ByteVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class ConnectionIndexTypeArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ConnectionIndexTypeArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the stored HandleRef struct by value; the address in the copy is the one captured at
  /// construction.
  /// </summary>
  internal static HandleRef getCPtr(ConnectionIndexTypeArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class ConstructionVector {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected, so a derived class can see whether the creator passed ownership of the native
  /// vector.
  /// </summary>
  protected bool swigCMemOwn;

  internal ConstructionVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConstructionVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Not IDisposable, so it cannot appear in a using statement; its native vector's lifetime is
/// handled outside this class.
/// </summary>
public class DailyProfileVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DailyProfileVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DailyProfileVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class FallBackUvalueAssignments {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FallBackUvalueAssignments(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // Passing this as the HandleRef wrapper keeps this object reachable while a native call that
    // received the handle is running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FallBackUvalueAssignments obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class FuelEmissionsMap {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Both fields are set once here and never changed by this class, so unlike the disposable
  /// containers no lock is needed.
  /// </summary>
  internal FuelEmissionsMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FuelEmissionsMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// No Equals override: two wrappers around the same native map are distinct C# objects and compare
/// unequal.
/// </summary>
public class IntGainIdStringMap {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IntGainIdStringMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IntGainIdStringMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class KeyToRoomAirflowsMap {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal KeyToRoomAirflowsMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Static so that callers can pass a possibly null wrapper; a null argument yields
  /// HandleRef(null, IntPtr.Zero).
  /// </summary>
  internal static HandleRef getCPtr(KeyToRoomAirflowsMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Exposes no size, indexer or enumerator; the vector's entries stay behind the handle that getCPtr
/// returns.
/// </summary>
public class LandscapeVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LandscapeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LandscapeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class MacrofloOpeningVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal: only code in this assembly decides whether a new wrapper owns its native vector.
  /// </summary>
  internal MacrofloOpeningVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MacrofloOpeningVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class MaterialVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// The ownership flag is stored exactly as passed; true means the creator handed this wrapper the
  /// native vector, false that it is borrowed.
  /// </summary>
  internal MaterialVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MaterialVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Not sealed, so derived classes inherit the protected swigCMemOwn flag but not the private
/// handle.
/// </summary>
public class MiscEnergyVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MiscEnergyVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MiscEnergyVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class PressureCoefficientsVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PressureCoefficientsVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A wrapper constructed with a zero pointer and a null wrapper give the same Handle value here.
  /// </summary>
  internal static HandleRef getCPtr(PressureCoefficientsVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class ProfileVector {
  /// <summary>
  /// Pairs the native address with this wrapper, so the two travel together into every P/Invoke
  /// call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ProfileVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProfileVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Has the same handle-only shape as the vectors and maps here, with no element access in C#.
/// </summary>
public class PumpComponentsArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PumpComponentsArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PumpComponentsArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class PvPanelVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Nothing is allocated natively here; the native vector already exists when this constructor
  /// runs.
  /// </summary>
  internal PvPanelVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PvPanelVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class PvTypeVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PvTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives code elsewhere in the assembly the handle it needs to pass this vector to a native call,
  /// null included.
  /// </summary>
  internal static HandleRef getCPtr(PvTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// No finalizer: garbage-collecting this wrapper drops the handle but runs no native delete.
/// </summary>
public class RoomUnitRadiatorArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RoomUnitRadiatorArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RoomUnitRadiatorArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SourceVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SourceVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef's wrapper slot is this instance, not the vector, since the vector lives in native
    // memory the collector does not track.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SourceVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SpaceGroupArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SpaceGroupArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The result for a live wrapper never changes, because no member of this class reassigns
  /// swigCPtr.
  /// </summary>
  internal static HandleRef getCPtr(SpaceGroupArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SpaceTemplateVector {
  /// <summary>
  /// Assigned only in the constructor; no path resets it to IntPtr.Zero, unlike the disposable
  /// Points and ModelVector.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SpaceTemplateVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SpaceTemplateVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// A separate C# type from PvPanelVector, so the compiler keeps the two handles apart: each getCPtr
/// accepts only its own class.
/// </summary>
public class SpatialPVPanelVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SpatialPVPanelVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SpatialPVPanelVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// No strings cross into C# through this class; it carries only the native address.
/// </summary>
public class StringVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StringVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StringVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class TreeVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Constructing the wrapper makes no native call, so it cannot raise a pending native exception.
  /// </summary>
  internal TreeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TreeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class ActiveDuctArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ActiveDuctArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// No pending-exception check is needed here, as no native call is made.
  /// </summary>
  internal static HandleRef getCPtr(ActiveDuctArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Instances are created only by internal code, so outside callers may receive one but cannot build
/// one.
/// </summary>
public class AdvancedCoolingCoilsArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AdvancedCoolingCoilsArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AdvancedCoolingCoilsArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class AirExchangeIdTypeVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// The HandleRef is built here, so getCPtr on a constructed wrapper never sees a default handle.
  /// </summary>
  internal AirExchangeIdTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AirExchangeIdTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class BoilersArray {
  /// <summary>
  /// Read by getCPtr only; it is never passed to native code directly from inside this class.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BoilersArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BoilersArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Wrapped like the containers: the C# side has no members for either value, only the handle.
/// </summary>
public class BoolStringPair {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BoolStringPair(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BoolStringPair obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class BuildingInfoVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Several wrappers may be built for one native vector; each keeps its own flag, so ownership is
  /// recorded per wrapper, not per native object.
  /// </summary>
  internal BuildingInfoVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BuildingInfoVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class ChilledWaterLoopsArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ChilledWaterLoopsArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps null to a zero handle rather than throwing, leaving the native side to decide what a null
  /// array means.
  /// </summary>
  internal static HandleRef getCPtr(ChilledWaterLoopsArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Keep the wrapper alive as long as any native call may still use its handle; HandleRef covers
/// only the duration of a call.
/// </summary>
public class ComponentExArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ComponentExArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ComponentExArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class ComponentsArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// No argument checks: the caller's pointer and flag are taken as given.
  /// </summary>
  internal ComponentsArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ComponentsArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Offers no getters in C#; its values stay in native memory behind the handle.
/// </summary>
public class ConfigValues {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ConfigValues(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConfigValues obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Unlike ModelVector it implements no IEnumerable, so foreach over it does not compile.
/// </summary>
public class ConnectionsArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ConnectionsArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConnectionsArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class ConstructionLayerVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ConstructionLayerVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A wrapper that outlives the native array still returns the old address here; nothing in this
  /// class tracks the native object's lifetime.
  /// </summary>
  internal static HandleRef getCPtr(ConstructionLayerVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class ControllerWithSensorsArray {
  /// <summary>
  /// Read-only in effect: no member writes it after the constructor.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ControllerWithSensorsArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ControllerWithSensorsArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Has no Count, so even whether the array is empty cannot be learned from this class.
/// </summary>
public class CoolingCoilsArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CoolingCoilsArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CoolingCoilsArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class CoolingEquipmentArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// A new wrapper is cheap: two field writes and no allocation in native memory.
  /// </summary>
  internal CoolingEquipmentArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CoolingEquipmentArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class DampersArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DampersArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Any live DampersArray, even one built from a zero pointer, yields a HandleRef whose Wrapper is
  /// that instance; only null yields a null Wrapper.
  /// </summary>
  internal static HandleRef getCPtr(DampersArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Public type with only internal members, so code outside the assembly can hold one but reach
/// nothing inside it.
/// </summary>
public class DhwSystemsArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DhwSystemsArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DhwSystemsArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class DhwZonesArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// The HandleRef refers back to this wrapper, forming a reference cycle that the garbage
  /// collector handles normally.
  /// </summary>
  internal DhwZonesArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DhwZonesArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class DxCoolingSystemsArray {
  /// <summary>
  /// Private so that derived classes cannot swap the native address; they see only the ownership
  /// flag.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DxCoolingSystemsArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DxCoolingSystemsArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Shares its shape with BoilersArray, but the two are separate types, and getCPtr of one does not
/// accept the other.
/// </summary>
public class EnhancedBoilersArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal EnhancedBoilersArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(EnhancedBoilersArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class FansArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FansArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Pure conversion with no side effects; calling it repeatedly returns equal HandleRef values.
  /// </summary>
  internal static HandleRef getCPtr(FansArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class GenericCoolingSourcesArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn has no default value, so every internal creator must state ownership explicitly.
  /// </summary>
  internal GenericCoolingSourcesArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GenericCoolingSourcesArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Has no Dispose, so a using block or an explicit release from C# is not possible for it.
/// </summary>
public class GenericHeatSourcesArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal GenericHeatSourcesArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GenericHeatSourcesArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class GroupingSchemeArray {
  /// <summary>
  /// HandleRef controls lifetime, not memory: the native array is unaffected; only the C# wrapper
  /// is kept reachable during a call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal GroupingSchemeArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GroupingSchemeArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class HeatPumpsArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal HeatPumpsArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The zero handle for null carries no wrapper, so nothing is kept alive by it.
  /// </summary>
  internal static HandleRef getCPtr(HeatPumpsArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Only identity and handle passing are offered; wrappers compare by reference, as there is no
/// member that compares pointers.
/// </summary>
public class HeatRecoveryArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal HeatRecoveryArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HeatRecoveryArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class HeatingCoilsArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Runs no validation and allocates nothing beyond the HandleRef, which is a struct stored in
  /// place.
  /// </summary>
  internal HeatingCoilsArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HeatingCoilsArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class HotWaterLoopsArray {
  /// <summary>
  /// Holds whatever address the creator passed, including IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal HotWaterLoopsArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(HotWaterLoopsArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Not an IEnumerable, so LINQ methods and foreach do not apply; its entries stay behind the
/// handle.
/// </summary>
public class InternalGainIdTypeVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal InternalGainIdTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(InternalGainIdTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// A pair wrapper with no accessors for either part; both stay in native memory.
/// </summary>
public class KeyLongIntPair {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal KeyLongIntPair(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(KeyLongIntPair obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Unlike KeyVector, no enumerator is offered, so set members cannot be listed from C# through this
/// class.
/// </summary>
public class KeySet {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal KeySet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(KeySet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class KeyStringMap {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Building the wrapper makes no copy of the map; it only records where the native map lives.
  /// </summary>
  internal KeyStringMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(KeyStringMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class KeyToComponentExMap {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal KeyToComponentExMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Callers holding a possibly null map need no null check before calling this, since null yields
  /// a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(KeyToComponentExMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Key lookups of the kind KeySurfaceMap offers are absent here; the map is only carried as a
/// handle.
/// </summary>
public class KeyToKeyVectorMap {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal KeyToKeyVectorMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(KeyToKeyVectorMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class LongIntToKeyMap {
  /// <summary>
  /// Kept private so that the native address leaves this class only inside the HandleRef returned
  /// by getCPtr.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LongIntToKeyMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LongIntToKeyMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class MasterRecordVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Whatever cMemoryOwn says, construction itself never takes or releases native memory.
  /// </summary>
  internal MasterRecordVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MasterRecordVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Public but not constructible from outside, so external code can only receive one created within
/// this assembly.
/// </summary>
public class NetworksArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal NetworksArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(NetworksArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class PrototypeSystemsArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PrototypeSystemsArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Does not touch swigCMemOwn, so passing a handle never transfers ownership by itself.
  /// </summary>
  internal static HandleRef getCPtr(PrototypeSystemsArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class RadiatorsArray {
  /// <summary>
  /// Every copy of this HandleRef, including those returned by getCPtr, names the same wrapper and
  /// the same address.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RadiatorsArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RadiatorsArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// No Count: an empty vector and a full one look the same from C#.
/// </summary>
public class RemappedIdVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RemappedIdVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RemappedIdVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class RoomExArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Two calls with the same cPtr yield two independent wrappers; no cache ties them together.
  /// </summary>
  internal RoomExArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RoomExArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Separate type from RoomUnitRadiatorArray and RoomsArray; its getCPtr accepts only a
/// RoomUnitArray or null.
/// </summary>
public class RoomUnitArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RoomUnitArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RoomUnitArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class RoomsArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RoomsArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Hands out the stored HandleRef without reading the flag, for owned and borrowed wrappers
  /// alike.
  /// </summary>
  internal static HandleRef getCPtr(RoomsArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SingleLayerMultiplexBoundaryInfoArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Constructing one never throws: the constructor only copies its two arguments into fields.
  /// </summary>
  internal SingleLayerMultiplexBoundaryInfoArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SingleLayerMultiplexBoundaryInfoArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// No members change the array, so the C# side cannot add or remove entries.
/// </summary>
public class SprayChamberArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SprayChamberArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SprayChamberArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Same field shape as BoolStringPair; the two are separate types, so their handles cannot be
/// swapped at compile time.
/// </summary>
public class StringBoolPair {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StringBoolPair(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StringBoolPair obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Unlike KeySurfaceMap there is no indexer, so no Surface wrapper can be obtained from it in C#.
/// </summary>
public class SurfaceVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SurfaceVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SurfaceVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class TimeswitchesArray {
  /// <summary>
  /// Never reset, so it keeps pointing at the same address for the wrapper's whole life.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TimeswitchesArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TimeswitchesArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// No membership test or enumerator; the unsigned values stay in native memory.
/// </summary>
public class UIntSet {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal UIntSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UIntSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class UnitaryCoolingSystemsArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal UnitaryCoolingSystemsArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The same zero Handle is produced for null and for a wrapper built from IntPtr.Zero; only the
  /// Wrapper field differs.
  /// </summary>
  internal static HandleRef getCPtr(UnitaryCoolingSystemsArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class ZoneRoomInfoArray {
  /// <summary>
  /// Field layout matches every other wrapper here, so a change to the handle convention has to be
  /// made in each class.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ZoneRoomInfoArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ZoneRoomInfoArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class ZonesArray {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// No native call, no lock and no exception check: construction is purely managed.
  /// </summary>
  internal ZonesArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ZonesArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Distinct from AirExchangeIdTypeVector and AirExchIdStringMap, each with its own getCPtr, so the
/// compiler rejects one in place of another.
/// </summary>
public class AirExchangeVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal AirExchangeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AirExchangeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class InternalGainVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// The ownership flag is fixed at creation; no member here lets it be handed over or taken back.
  /// </summary>
  internal InternalGainVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(InternalGainVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class KeyToComponentLocationMap {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal KeyToComponentLocationMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Static and free of side effects, so it can be called any number of times for the same wrapper.
  /// </summary>
  internal static HandleRef getCPtr(KeyToComponentLocationMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Offers neither the private indexer nor the native-iterator walk that KeyBuildingMap uses.
/// </summary>
public class LongIntToConnectionMap {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LongIntToConnectionMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LongIntToConnectionMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class RuleVector {
  /// <summary>
  /// Set once from the creator's pointer; copies of this struct handed out by getCPtr cannot change
  /// it.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RuleVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RuleVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// A map wrapper with no key lookup in C#; its entries stay behind the handle.
/// </summary>
public class SpaceUseTypeMap {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SpaceUseTypeMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SpaceUseTypeMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class TranslucentShadeVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// A wrapper made with cMemoryOwn false and one made with true behave the same in every member of
  /// this class.
  /// </summary>
  internal TranslucentShadeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TranslucentShadeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// No Count or getitem, unlike KeyVector, so its unsigned entries are not readable from C# through
/// this class.
/// </summary>
public class UIntVector {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal UIntVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UIntVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
