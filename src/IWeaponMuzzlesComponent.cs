using UnityEngine;

/// <summary>
/// The muzzles a weapon fires from.
/// </summary>
internal interface IWeaponMuzzlesComponent
{
    Transform[] GetMuzzles();
}
