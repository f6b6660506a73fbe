/*
 * An entity view that declares no components of its own.
 */
using Svelto.ECS;

internal sealed class LabelView2 : EntityView
{
}
