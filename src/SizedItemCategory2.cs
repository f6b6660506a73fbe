/// <summary>
/// Adds nothing to InactiveItemDescriptor; its constructor only passes the category and size to the
/// base.
/// </summary>
internal sealed class SizedItemCategory2 : InactiveItemDescriptor
{
    public SizedItemCategory2(ItemCategory type, ItemSize size)
      : base(type, size)
    {
    }
}
