/*
 * An entity view with no component fields of its own.
 */
using Svelto.ECS;

internal sealed class TeamView : EntityView
{
}
