/*
 * An entity view with no components of its own.
 */
using Svelto.ECS;

internal sealed class HealthView2 : EntityView
{
}
