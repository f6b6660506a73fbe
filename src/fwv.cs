using UnityEngine;

/// <summary>
/// Marks a cube that is past the machine's cosmetic render limit.
/// </summary>
internal sealed class fwv : MonoBehaviour
{
    public bool isAboveCosmeticRenderLimit;
}
