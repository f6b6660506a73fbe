using System.Collections.Generic;

/// <summary>
/// Holds the value of each cube type, its CPU rating; a type with no entry counts for nothing.
/// </summary>
internal sealed class CubeCpuRatingTable : CubeValueTable
{
    readonly Dictionary<CubeTypeID, uint> _values = new Dictionary<CubeTypeID, uint>();

    public uint GetCubeValue(CubeTypeID cubeType)
    {
        uint value;
        _values.TryGetValue(cubeType, out value);
        return value;
    }

    public void Add(PersistentCubeData cubeData)
    {
        _values[cubeData.cubeType] = cubeData.cpuRating;
    }
}
