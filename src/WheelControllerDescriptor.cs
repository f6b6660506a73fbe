/*
 * An entity view with one component, the wheel controller, typed as ISteering.
 */
using Svelto.ECS;

internal sealed class WheelControllerDescriptor : EntityView
{
    public ISteering wheelController;
}
