using System.Collections.Generic;

/// <summary>
/// The weapon modifiers of each machine, by machine id.
/// </summary>
internal sealed class WeaponModifierRegistry
{
    readonly Dictionary<int, WeaponModifierData> _modifiers = new Dictionary<int, WeaponModifierData>();

    public void Register(int machineId, WeaponModifierData modifiers)
    {
        _modifiers[machineId] = modifiers;
    }
}
