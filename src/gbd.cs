using Simulation.Hardware.Weapons;
using UnityEngine;

internal static class gbd
{
    public static void azlp(Rigidbody machine, ahl map, TargetType targetType, bool isPlayer)
    {
    }
}
