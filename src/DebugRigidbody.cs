using UnityEngine;

/// <summary>
/// A debug component attached to a machine template and detached again.
/// </summary>
internal sealed class DebugRigidbody : MonoBehaviour
{
}
