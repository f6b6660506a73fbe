using UnityEngine;

/// <summary>
/// The minimap's view, bound to the minimap service.
/// </summary>
internal sealed class MinimapView : MonoBehaviour
{
}
