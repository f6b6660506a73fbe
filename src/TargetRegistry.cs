/*
 * Finds weapon slots and projectile slots by target type and then by integer id, keeping a
 * separate two-level dictionary for each kind.
 */
using System.Collections.Generic;
using Simulation.Hardware.Weapons;

sealed class TargetRegistry
{
    public TargetRegistry()
    {
        // Outer keys are compared with TargetTypeComparer rather than with the default equality.
        _weapons = new Dictionary<TargetType, Dictionary<int, WeaponSlot>>(new TargetTypeComparer());
        _projectiles = new Dictionary<TargetType, Dictionary<int, ProjectileSlot>>(new TargetTypeComparer());
    }

    public void RegisterWeapon(TargetType targetType, int id, WeaponSlot weapon)
    {
        // The inner dictionary for a target type is created on its first registration; registering
        // an id already present under that type throws.
        if (_weapons.ContainsKey(targetType) == false)
            _weapons[targetType] = new Dictionary<int, WeaponSlot>();

        _weapons[targetType].Add(id, weapon);
    }

    public void UnregisterWeapon(TargetType targetType, int id)
    {
        // Throws if nothing was ever registered under the type; an unknown id under a known type
        // is ignored.
        _weapons[targetType].Remove(id);
    }

    public WeaponSlot GetWeapon(TargetType targetType, int id)
    {
        // Throws KeyNotFoundException when either the type or the id is missing.
        return _weapons[targetType][id];
    }

    public void RegisterProjectile(TargetType targetType, int id, ProjectileSlot projectile)
    {
        if (_projectiles.ContainsKey(targetType) == false)
            _projectiles[targetType] = new Dictionary<int, ProjectileSlot>();

        _projectiles[targetType].Add(id, projectile);
    }

    public void UnregisterProjectile(TargetType targetType, int id)
    {
        _projectiles[targetType].Remove(id);
    }

    public ProjectileSlot GetProjectile(TargetType targetType, int id)
    {
        return _projectiles[targetType][id];
    }

    Dictionary<TargetType, Dictionary<int, WeaponSlot>> _weapons;
    Dictionary<TargetType, Dictionary<int, ProjectileSlot>> _projectiles;
}
