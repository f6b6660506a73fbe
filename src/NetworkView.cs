/*
 * An entity view type with no fields of its own.
 */
using Svelto.ECS;

internal sealed class NetworkView : EntityView
{
}
