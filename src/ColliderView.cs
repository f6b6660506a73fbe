/*
 * An entity view type that declares no component fields of its own.
 */
using Svelto.ECS;

internal sealed class ColliderView : EntityView
{
}
