using System.Collections.Generic;
using Simulation.Hardware.Weapons;

/// <summary>
/// The machine map of each target, by target type and id. Registering an id again replaces its
/// map; asking for an id that was never registered throws KeyNotFoundException.
/// </summary>
internal sealed class ConfigData
{
    readonly Dictionary<TargetType, Dictionary<int, MachineMap>> _maps = new Dictionary<TargetType, Dictionary<int, MachineMap>>();

    public void Register(TargetType targetType, int id, MachineMap machineMap)
    {
        Dictionary<int, MachineMap> maps;
        if (!_maps.TryGetValue(targetType, out maps))
        {
            maps = new Dictionary<int, MachineMap>();
            _maps[targetType] = maps;
        }

        maps[id] = machineMap;
    }

    /// <summary>
    /// The machine map of the target.
    /// </summary>
    public MachineMap GetMachineMap(TargetType targetType, int id)
    {
        Dictionary<int, MachineMap> maps;
        if (!_maps.TryGetValue(targetType, out maps) || !maps.ContainsKey(id))
            throw new KeyNotFoundException("no " + targetType + " target " + id + " has a machine map");

        return maps[id];
    }

    /// <summary>
    /// The map whose blocks carry the target's buff counters.
    /// </summary>
    public MachineMap GetBuffedCubes(TargetType targetType, int id)
    {
        return GetMachineMap(targetType, id);
    }
}
