/*
 * An entity view giving engines the entity's remove-entity component.
 */
using Svelto.ECS;

internal sealed class ItemView : EntityView
{
    public IRemoveEntityComponent removeEntityComponent;
}
