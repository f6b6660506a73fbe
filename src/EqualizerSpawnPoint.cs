/*
 * Empty MonoBehaviour component that carries no data or behaviour of its own.
 */
using UnityEngine;

public sealed class EqualizerSpawnPoint : MonoBehaviour
{
}
