using System;
using System.Collections.Generic;

/// <summary>
/// Keeps the listeners that are told the full set of a machine's blocks when it changes.
/// </summary>
internal sealed class BlockPlacementService
{
    Action<HashSet<BlockData>> _blocksListeners = delegate { };

    public void AddBlocksListener(Action<HashSet<BlockData>> listener)
    {
        _blocksListeners += listener;
    }

    public void RemoveBlocksListener(Action<HashSet<BlockData>> listener)
    {
        _blocksListeners -= listener;
    }
}
