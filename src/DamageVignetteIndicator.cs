using UnityEngine;

/// <summary>
/// The vignette shown at the screen's edge when the player takes damage.
/// </summary>
internal class DamageVignetteIndicator : MonoBehaviour
{
}
