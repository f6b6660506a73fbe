/*
 * An entity view with no fields of its own, so it exposes no components.
 */
using Svelto.ECS;

internal sealed class ShieldView : EntityView
{
}
