using System.Collections.Generic;
using Simulation.Hardware.Weapons;

/// <summary>
/// Links each target's owner id (the player, or the base's team) to the id of its machine, by
/// target type, both ways. Asking for an id that was never registered throws
/// KeyNotFoundException.
/// </summary>
internal sealed class EnvironmentSet
{
    readonly Dictionary<TargetType, Dictionary<int, int>> _machineIds = new Dictionary<TargetType, Dictionary<int, int>>();
    readonly Dictionary<TargetType, Dictionary<int, int>> _ownerIds = new Dictionary<TargetType, Dictionary<int, int>>();

    public void Register(TargetType targetType, int ownerId, int machineId)
    {
        MapOf(_machineIds, targetType)[ownerId] = machineId;
        MapOf(_ownerIds, targetType)[machineId] = ownerId;
    }

    /// <summary>
    /// The machine of the owner.
    /// </summary>
    public int GetMachineId(TargetType targetType, int ownerId)
    {
        return Find(_machineIds, targetType, ownerId);
    }

    /// <summary>
    /// The machine of the player.
    /// </summary>
    public int GetMachineEntityId(int playerId)
    {
        return GetMachineId(TargetType.Player, playerId);
    }

    /// <summary>
    /// The owner of the machine.
    /// </summary>
    public int GetOwnerId(TargetType targetType, int machineId)
    {
        return Find(_ownerIds, targetType, machineId);
    }

    public int GetTeam(TargetType targetType, int machineId)
    {
        return GetOwnerId(targetType, machineId);
    }

    static Dictionary<int, int> MapOf(Dictionary<TargetType, Dictionary<int, int>> maps, TargetType targetType)
    {
        Dictionary<int, int> map;
        if (!maps.TryGetValue(targetType, out map))
        {
            map = new Dictionary<int, int>();
            maps[targetType] = map;
        }

        return map;
    }

    static int Find(Dictionary<TargetType, Dictionary<int, int>> maps, TargetType targetType, int id)
    {
        Dictionary<int, int> map;
        if (!maps.TryGetValue(targetType, out map) || !map.ContainsKey(id))
            throw new KeyNotFoundException("no " + targetType + " target " + id + " is registered");

        return map[id];
    }
}
