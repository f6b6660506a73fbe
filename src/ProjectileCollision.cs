using Svelto.ECS;

/// <summary>
/// The entity view of the map's sky; its engines read none of its components.
/// </summary>
internal sealed class ProjectileCollision : EntityView
{
}
