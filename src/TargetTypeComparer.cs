using System.Collections.Generic;
using Simulation.Hardware.Weapons;

/// <summary>
/// Compares target types by value without boxing them.
/// </summary>
internal sealed class TargetTypeComparer : IEqualityComparer<TargetType>
{
    public bool Equals(TargetType x, TargetType y)
    {
        return x == y;
    }

    public int GetHashCode(TargetType targetType)
    {
        return (int)targetType;
    }
}
