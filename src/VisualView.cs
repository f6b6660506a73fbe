/*
 * An entity view that declares no components of its own.
 */
using Svelto.ECS;

internal sealed class VisualView : EntityView
{
}
