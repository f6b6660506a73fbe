/*
 * An entity view that declares no components or members of its own.
 */
using Svelto.ECS;

internal sealed class RadarView : EntityView
{
}
