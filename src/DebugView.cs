/*
 * An entity view type that declares no members of its own.
 */
using Svelto.ECS;

internal sealed class DebugView : EntityView
{
}
