using System.Collections.Generic;
using Svelto.DataStructures;
using Svelto.IoC;
using UnityEngine;

/// <summary>
/// The grid of the machine being built: the machine's map, the cube entry at each grid position
/// (null where there is none) and the listeners told of its cubes as they are placed, removed and
/// loaded.
/// </summary>
internal sealed class BlockGrid : MachineMap
{
    readonly Dictionary<Int3, CubeEntry> _entries = new Dictionary<Int3, CubeEntry>();
    readonly FasterList<IInventoryListener> _listeners = new FasterList<IInventoryListener>();

    [Inject] internal CubeValueTable CubeValues { private get; set; }

    public CubeEntry GetCubeAt(Int3 gridPosition)
    {
        CubeEntry entry;
        _entries.TryGetValue(gridPosition, out entry);
        return entry;
    }

    public CubeEntry GetCubeEntryAt(Int3 gridPosition)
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

    public void RegisterInventoryListener(IInventoryListener listener)
    {
        AddInventoryListener(listener);
    }

    public void UnregisterInventoryListener(IInventoryListener listener)
    {
        RemoveInventoryListener(listener);
    }

    /// <summary>
    /// Places the block, with its cube object, at the block's grid position.
    /// </summary>
    public void PlaceCube(BlockData block, GameObject cubeObject)
    {
        CubeEntry entry = Add(block, cubeObject);
        for (int i = 0; i < _listeners.Count; i++)
            _listeners[i].HandleAdded(ToByte3(block.gridPosition), entry);
    }

    /// <summary>
    /// Removes the cube at the grid position, if there is one.
    /// </summary>
    public void RemoveCube(Int3 gridPosition)
    {
        CubeEntry entry = GetCubeAt(gridPosition);
        if (entry == null)
            return;

        _entries.Remove(gridPosition);
        RemoveBlock(entry.GetPlacedBlock());
        for (int i = 0; i < _listeners.Count; i++)
            _listeners[i].HandleRemoved(ToByte3(gridPosition), entry);
    }

    /// <summary>
    /// Loads a whole machine in place of the one on the grid: the listeners are told the old one is
    /// cleared, then given all the new cubes at once.
    /// </summary>
    public void LoadCubes(BlockData[] blocks, GameObject[] cubeObjects)
    {
        for (int i = 0; i < _listeners.Count; i++)
            _listeners[i].ClearRobots();
        _entries.Clear();
        ClearBlocks();
        CubeEntry[] entries = new CubeEntry[blocks.Length];
        for (int i = 0; i < blocks.Length; i++)
            entries[i] = Add(blocks[i], cubeObjects[i]);
        for (int i = 0; i < _listeners.Count; i++)
            _listeners[i].SetRobots(entries);
    }

    CubeEntry Add(BlockData block, GameObject cubeObject)
    {
        AddBlock(block, cubeObject);
        CubeValues.Add(block.GetPersistentCubeData());
        return _entries[block.gridPosition] = new CubeEntry(block);
    }

    static Byte3 ToByte3(Int3 gridPosition)
    {
        return new Byte3 { x = (byte)gridPosition.x, y = (byte)gridPosition.y, z = (byte)gridPosition.z };
    }
}
