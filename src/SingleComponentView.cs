/*
 * Entity view carrying a single view component.
 */
using Svelto.ECS;

sealed class SingleComponentView : EntityView
{
    public IViewComponent component;
}
