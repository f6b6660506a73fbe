/*
 * A static class whose azlp method takes machine and targeting arguments but has an empty body.
 */
using Simulation.Hardware.Weapons;
using UnityEngine;

internal static class gbd
{
    public static void azlp(Rigidbody machine, MachineMap map, TargetType targetType, bool isPlayer)
    {
    }
}
