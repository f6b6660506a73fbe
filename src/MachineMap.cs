using System.Collections.Generic;
using Svelto.DataStructures;
using UnityEngine;

/// <summary>
/// A machine's map: its blocks, and the cube object standing at each grid position. A position
/// with no cube has no object (null).
/// </summary>
internal class MachineMap
{
    readonly FasterList<BlockData> _blocks = new FasterList<BlockData>();
    readonly Dictionary<Int3, GameObject> _cubeObjects = new Dictionary<Int3, GameObject>();

    /// <summary>
    /// The blocks of the machine.
    /// </summary>
    public FasterList<BlockData> GetAllBlocks()
    {
        return _blocks;
    }

    public FasterList<BlockData> GetBlocks()
    {
        return _blocks;
    }

    public FasterList<BlockData> GetCounters()
    {
        return _blocks;
    }

    /// <summary>
    /// The item categories of the machine's blocks, each once, in the order first met.
    /// </summary>
    public FasterList<ItemCategory> GetItemCategories()
    {
        FasterList<ItemCategory> categories = new FasterList<ItemCategory>();
        for (int i = 0; i < _blocks.Count; i++)
        {
            ItemCategory category = _blocks[i].GetPersistentCubeData().itemDescriptor.itemCategory;
            if (!categories.Contains(category))
                categories.Add(category);
        }

        return categories;
    }

    /// <summary>
    /// Adds the block, and its cube object at the block's grid position.
    /// </summary>
    internal void AddBlock(BlockData block, GameObject cubeObject)
    {
        _blocks.Add(block);
        _cubeObjects[block.gridPosition] = cubeObject;
    }

    internal void RemoveBlock(BlockData block)
    {
        _blocks.Remove(block);
        _cubeObjects.Remove(block.gridPosition);
    }

    internal void ClearBlocks()
    {
        _blocks.FastClear();
        _cubeObjects.Clear();
    }

    /// <summary>
    /// The cube object at the grid position.
    /// </summary>
    public GameObject GetCubeObjectAt(Int3 gridPosition)
    {
        GameObject cubeObject;
        _cubeObjects.TryGetValue(gridPosition, out cubeObject);
        return cubeObject;
    }
}
