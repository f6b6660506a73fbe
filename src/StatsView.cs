/*
 * Entity view of an item's owner, selection and descriptor components.
 */
using Svelto.ECS;

internal sealed class StatsView : EntityView
{
    public IItemOwnerComponent ownerComponent;
    public ISelectableComponent selectableComponent;
    public IItemDescriptorComponent itemDescriptorComponent;
}
