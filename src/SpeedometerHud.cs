using UnityEngine;

/// <summary>
/// The speedometer panel of the HUD.
/// </summary>
internal sealed class SpeedometerHud : MonoBehaviour
{
}
