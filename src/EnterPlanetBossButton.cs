/*
 * Empty MonoBehaviour component that carries no data or behaviour of its own.
 */
using UnityEngine;

internal sealed class EnterPlanetBossButton : MonoBehaviour
{
}
