/*
 * Entity descriptor that combines the battle-stats, collision and damage views for a projectile.
 */
using Svelto.ECS;

internal sealed class ProjectileEntityDescriptor : GenericEntityDescriptor<BattleStatsEntityView, ProjectileCollision, ProjectileDamage> {
    public ProjectileEntityDescriptor() {}
}
