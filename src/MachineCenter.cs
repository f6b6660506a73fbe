using UnityEngine;

/// <summary>
/// Marks the centre object of a machine, where the machine's sounds are posted.
/// </summary>
internal sealed class MachineCenter : MonoBehaviour
{
}
