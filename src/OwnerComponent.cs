using UnityEngine;

/// <summary>
/// Exposes one read-only Transform property named T.
/// </summary>
interface OwnerComponent
{
    Transform T {get;}
}
