using System.Collections.Generic;
using Svelto.DataStructures;

/// <summary>
/// The grid of the machine being built: the machine's map, the cube entry at each grid position
/// (null where there is none) and the listeners told of its cubes.
/// </summary>
internal sealed class BlockGrid : ahl
{
    readonly Dictionary<Int3, CubeEntry> _entries = new Dictionary<Int3, CubeEntry>();
    readonly FasterList<IInventoryListener> _listeners = new FasterList<IInventoryListener>();

    public CubeEntry GetCubeAt(Int3 gridPosition)
    {
        CubeEntry entry;
        _entries.TryGetValue(gridPosition, out entry);
        return entry;
    }

    public CubeEntry __neb0abacba64efa7e32b7056b(Int3 gridPosition)
    {
        return GetCubeAt(gridPosition);
    }

    public void AddInventoryListener(IInventoryListener listener)
    {
        _listeners.Add(listener);
    }

    public void RemoveInventoryListener(IInventoryListener listener)
    {
        _listeners.Remove(listener);
    }

    public void __n674384219835d60f82c1191e(IInventoryListener listener)
    {
        AddInventoryListener(listener);
    }

    public void __n9f6a29b73f7170b98a8c63ba(IInventoryListener listener)
    {
        RemoveInventoryListener(listener);
    }
}
