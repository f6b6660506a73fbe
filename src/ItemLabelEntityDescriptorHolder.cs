using Svelto.ECS;

/// <summary>
/// Put on the item label's panel in the scene: the root builds its ItemLabelEntityDescriptor with
/// the object's implementors.
/// </summary>
internal sealed class ItemLabelEntityDescriptorHolder : GenericEntityDescriptorHolder<ItemLabelEntityDescriptor>
{
}
