/// <summary>
/// The item an entity was built from.
/// </summary>
internal interface IItemDescriptorComponent
{
    ItemDescriptor itemDescriptor { get; }
}
