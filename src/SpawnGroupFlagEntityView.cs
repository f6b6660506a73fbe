using Svelto.ECS;

/// <summary>
/// The entity view of an AI machine's spawn group flag; its engines read none of its components.
/// </summary>
internal sealed class SpawnGroupFlagEntityView : EntityView
{
}
