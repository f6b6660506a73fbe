using UnityEngine;

/// <summary>
/// The rotations a weapon's parts rest at.
/// </summary>
internal interface IWeaponRestRotationComponent
{
    Quaternion initialHorizRot { get; }
    Quaternion initialVertRot { get; }
}
