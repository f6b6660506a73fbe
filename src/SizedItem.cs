/// <summary>
/// Sealed InactiveItemDescriptor subtype adding no members; its constructor only forwards category
/// and size to the base.
/// </summary>
internal sealed class SizedItem : InactiveItemDescriptor
{
	public SizedItem(ItemCategory category, ItemSize size) : base(category, size)
	{
	}
}
