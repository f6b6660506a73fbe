/*
 * An entity view with no components, so engines read nothing from it.
 */
using Svelto.ECS;

internal sealed class PositionView : EntityView
{
}
