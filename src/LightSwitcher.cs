using UnityEngine;

/// <summary>
/// A cosmetic light of a cube; counted against the machine's light limit.
/// </summary>
internal sealed class LightSwitcher : MonoBehaviour
{
}
