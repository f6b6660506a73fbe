/// <summary>
/// An entity view component of a cube entity: the item it was built from.
/// </summary>
internal interface CubeComponent2 : IItemDescriptorComponent
{
}
