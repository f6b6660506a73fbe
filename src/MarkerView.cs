/*
 * An entity view with no components of its own in this body.
 */
using Svelto.ECS;

internal sealed class MarkerView : EntityView
{
}
