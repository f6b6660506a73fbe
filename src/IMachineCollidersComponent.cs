using Svelto.DataStructures;
using UnityEngine;

/// <summary>
/// The colliders of a machine.
/// </summary>
internal interface IMachineCollidersComponent
{
    FasterList<Collider> colliders { get; }
}
