using System.Collections.Generic;

using Simulation.Hardware.Weapons;

/// <summary>
/// Keeps the targets registered for ammo, by target type.
/// </summary>
internal sealed class AmmoService
{
    readonly Dictionary<TargetType, List<int>> _targets = new Dictionary<TargetType, List<int>>();

    public void Register(TargetType targetType, int id)
    {
        List<int> ids;
        if (!_targets.TryGetValue(targetType, out ids))
        {
            ids = new List<int>();
            _targets.Add(targetType, ids);
        }
        ids.Add(id);
    }
}
