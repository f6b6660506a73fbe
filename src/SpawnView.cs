/*
 * Spawn entity view that declares no components for its engines to read.
 */
using Svelto.ECS;

internal sealed class SpawnView : EntityView
{
}
