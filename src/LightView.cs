/*
 * An entity view that declares no fields of its own and adds nothing to EntityView.
 */
using Svelto.ECS;

internal sealed class LightView : EntityView
{
}
