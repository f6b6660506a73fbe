using Svelto.ECS;

/// <summary>
/// An AI machine with its spawn group.
/// </summary>
internal sealed class SpawnGroupEntityView : EntityView
{
	public SpawnGroupComponent spawnGroupComponent;
}
