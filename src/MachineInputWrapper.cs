using UnityEngine;

/// <summary>
/// The player machine's input wrapper, added to its object through the MonoBehaviour factory.
/// </summary>
internal sealed class MachineInputWrapper : MonoBehaviour
{
}
