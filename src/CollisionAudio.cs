using UnityEngine;

/// <summary>
/// Added to the player machine's object.
/// </summary>
internal sealed class CollisionAudio : MonoBehaviour
{
}
