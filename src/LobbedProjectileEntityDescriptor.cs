using Svelto.ECS;

/// <summary>
/// A lobbed projectile, as its prefab carries it: its flight, shot and splash for the projectile
/// engine, and its hit events and effects for the hit effect engine, under one id, so the effects
/// follow the projectile's own hits.
/// </summary>
internal sealed class LobbedProjectileEntityDescriptor : GenericEntityDescriptor<ProjectileEntityView, HitEntityView>
{
}
