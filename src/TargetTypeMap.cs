/*
 * Maps layer values to target types for weapon targeting. All three machine layers map to Player,
 * and any layer missing from the table falls back to Environment.
 */
using System.Collections.Generic;
using Simulation.Hardware.Weapons;

static class TargetTypeMap
{
  /// <summary>
  /// The initializer throws at type initialization if two of these layer constants share a value.
  /// </summary>
  static readonly Dictionary<int, TargetType> targetTypesMap = new Dictionary<int, TargetType>()
  {
    { LegControllerMode.AIMachineLayer, TargetType.Player},
    { LegControllerMode.EmptyMachineLayer, TargetType.Player},
    { LegControllerMode.PlayerMachineLayer, TargetType.Player},
    { LegControllerMode.FusionShieldLayer, TargetType.FusionShield },
    { LegControllerMode.TeamBaseLayer, TargetType.TeamBase},
    { LegControllerMode.EqualizerCrystalLayer, TargetType.EqualizerCrystal },
    { LegControllerMode.ydn, TargetType.Environment },
    { LegControllerMode.ydl, TargetType.Environment },
    { LegControllerMode.ydo, TargetType.Environment },
    };

  public static bool IsStaticTarget(TargetType targetType)
  {
    // FusionShield and Environment are not static targets; only these three types are.
    return targetType == TargetType.Player || 
           targetType == TargetType.TeamBase ||
           targetType == TargetType.EqualizerCrystal;
  }
  
  public static TargetType GetTargetType(int flags)
  {
    // The lookup is an exact key match, so a value with extra bits set falls to Environment.
    return targetTypesMap.ContainsKey(flags) ? targetTypesMap[flags] : TargetType.Environment;
  }
}
