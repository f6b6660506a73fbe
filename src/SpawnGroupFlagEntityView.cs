using Svelto.ECS;

/// <summary>
/// An AI machine with its spawn group's flag.
/// </summary>
internal sealed class SpawnGroupFlagEntityView : EntityView
{
	public SpawnGroupFlagComponent spawnGroupFlagComponent;
}
