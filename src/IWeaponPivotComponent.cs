using UnityEngine;

/// <summary>
/// The turning parts of a weapon: its spinning part and its primary and secondary pitch parts.
/// </summary>
internal interface IWeaponPivotComponent
{
    Transform weaponBurningSpin { get; }
    Transform weaponPrimaryPitch { get; }
    Transform weaponSecondaryPitch { get; }
}
