using System;
using System.Collections.Generic;

/// <summary>
/// Hands the ability data that arrives from the game server on to the listeners: a saved item's
/// primary and secondary values with its revision, and a ship's stats snapshot.
/// </summary>
internal sealed class AbilityDispatchService
{
    public event Action<Dictionary<int, uint>, Dictionary<int, uint>, int> ItemValuesDispatched;
    public event Action<int, uint, uint, int, int> ShipStatsDispatched;

    public void Dispatch(Dictionary<int, uint> primaryValues, Dictionary<int, uint> secondaryValues, int revision)
    {
        if (ItemValuesDispatched != null)
            ItemValuesDispatched(primaryValues, secondaryValues, revision);
    }

    public void Dispatch(int health, uint sequenceId, uint timestamp, int level, int score)
    {
        if (ShipStatsDispatched != null)
            ShipStatsDispatched(health, sequenceId, timestamp, level, score);
    }
}
