using UnityEngine;

/// <summary>
/// One placed block of a machine: where it sits, how it is turned, its colour, its persistent cube
/// data, its value, and the counters the game keeps on it. A class, so a counter changed through
/// any reference stays changed.
/// </summary>
internal sealed class BlockData
{
    public Int3 gridPosition;
    public int rotation;
    public Color color;
    public int nup;
    public int nur;

    /// <summary>
    /// Outstanding invalidations of the block.
    /// </summary>
    public int num;

    public int denominator;
    public float oldMultiplier;

    readonly PersistentCubeData _cubeData;
    int _value;

    public BlockData(PersistentCubeData cubeData = null)
    {
        _cubeData = cubeData;
    }

    /// <summary>
    /// The grid position.
    /// </summary>
    public Int3 gridCell
    {
        get { return gridPosition; }
        set { gridPosition = value; }
    }

    /// <summary>
    /// The persistent data of the block's cube type.
    /// </summary>
    public PersistentCubeData GetPersistentCubeData()
    {
        return _cubeData;
    }

    public PersistentCubeData GetCubeType()
    {
        return _cubeData;
    }

    public void SetValue(int value)
    {
        _value = value;
    }

    public int GetBuffedValue()
    {
        return _value;
    }
}
