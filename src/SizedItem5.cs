/// <summary>
/// Sealed InactiveItemDescriptor subclass that passes category and size straight to its base
/// constructor, adding no members.
/// </summary>
internal sealed class SizedItem5 : InactiveItemDescriptor
{
    public SizedItem5(ItemCategory category, ItemSize size) : base(category, size)
    {
    }
}
