using System;

/// <summary>
/// Identifies a cube type by its 32-bit id; two ids are equal when their numbers are.
/// </summary>
internal struct CubeTypeID : IEquatable<CubeTypeID>
{
    public readonly uint ID;

    public CubeTypeID(uint id)
    {
        ID = id;
    }

    public bool Equals(CubeTypeID other)
    {
        return ID == other.ID;
    }

    public override bool Equals(object obj)
    {
        return obj is CubeTypeID && Equals((CubeTypeID)obj);
    }

    public override int GetHashCode()
    {
        return (int)ID;
    }

}
