/*
 * Exercises the target bookkeeping directly, without a scene. ColliderSet keeps a team per id per
 * target type, and a lock on one player's team decides the pending targets. TargetRegistry keeps
 * weapons by target type and id. The tests pin what the lookups return for missing ids, and the
 * exceptions thrown on a double assign, a double register and unknown ids.
 */
using System.Collections.Generic;
using Simulation.Hardware.Weapons;
using Xunit;

public class TargetingServiceTests
{
    [Fact]
    public void ColliderSetKeepsTeamsAndWhileLockedTheTargetsOutsideTheLockedPlayersTeam()
    {
        ColliderSet set = new ColliderSet();
        bool ran = false;
        // The callback waits for the lock. As the asserts below show, it runs on the first Assign
        // after SetLock, not on SetLock itself.
        set.RunWhenLocked(() => ran = true);
        set.Assign(TargetType.Player, 1, 10);
        set.SetLock(1);
        Assert.False(ran);
        set.Assign(TargetType.Player, 2, 10);
        Assert.True(ran);
        set.Assign(TargetType.Player, 3, 20);
        set.Assign(TargetType.Player, 4, 20);
        // Locked on player 1 of team 10, the pending targets are players 3 and 4 of team 20;
        // player 2 shares the lock's team and is left out.
        Assert.Equal(new List<int> { 3, 4 }, set.GetPendingTargets(TargetType.Player));
        Assert.Equal(new[] { 20, 20 }, set.GetOtherAssignments());
        Assert.True(set.IsSameTargetAsLock(TargetType.Player, 2));
        Assert.Equal(20, set.FindDifferentAssignment(TargetType.Player, 1));

        set.Unassign(TargetType.Player, 3);
        Assert.Equal(new List<int> { 4 }, set.GetPendingTargets(TargetType.Player));
        // After player 3 is unassigned, team 20 counts one vacancy. FindGroupKey still gives 3's
        // former team 20, while an id never assigned gives -1.
        Assert.Equal(1, set.GetVacancyCount(TargetType.Player, 20));
        Assert.Equal(20, set.FindGroupKey(TargetType.Player, 3));
        Assert.Equal(-1, set.FindGroupKey(TargetType.Player, 9));
        Assert.Equal(0, set.CountInGroup(TargetType.TeamBase, 10));
    }

    [Fact]
    public void ColliderSetFindsTheSingleTeamLeftAndRejectsADoubleAssign()
    {
        ColliderSet set = new ColliderSet();
        set.Assign(TargetType.Player, 1, 10);
        set.Assign(TargetType.Player, 2, 20);
        // With two teams there is no single group, so the call returns false yet still writes 20
        // into team.
        Assert.False(set.TryGetSingleGroup(TargetType.Player, out int team));
        Assert.Equal(20, team);

        // Reassign leaves team 10 as the only team with both players. FindGroupKey still reports
        // player 2's earlier team, 20.
        set.Reassign(TargetType.Player, 2, 10);
        Assert.True(set.TryGetSingleGroup(TargetType.Player, out team));
        Assert.Equal(10, team);
        Assert.Equal(2, set.CountInGroup(TargetType.Player, 10));
        Assert.Equal(20, set.FindGroupKey(TargetType.Player, 2));
        // Assigning an id that is already assigned throws instead of overwriting it.
        Assert.Throws<System.ArgumentException>(() => set.Assign(TargetType.Player, 1, 30));
    }

    [Fact]
    public void TargetRegistryKeepsWeaponsAndProjectilesPerTargetType()
    {
        TargetRegistry registry = new TargetRegistry();
        WeaponSlot weapon = new WeaponSlot(null, null, new ConnectionGraphConfiguration());
        registry.RegisterWeapon(TargetType.Player, 3, weapon);
        Assert.Same(weapon, registry.GetWeapon(TargetType.Player, 3));
        Assert.Throws<System.ArgumentException>(() => registry.RegisterWeapon(TargetType.Player, 3, weapon));
        // The weapon is registered only under Player, so the same id under TeamBase is not found.
        Assert.Throws<KeyNotFoundException>(() => registry.GetWeapon(TargetType.TeamBase, 3));

        registry.UnregisterWeapon(TargetType.Player, 3);
        Assert.Throws<KeyNotFoundException>(() => registry.GetWeapon(TargetType.Player, 3));
        // Unregistering a projectile that was never registered throws KeyNotFoundException.
        Assert.Throws<KeyNotFoundException>(() => registry.UnregisterProjectile(TargetType.Player, 3));
    }
}
