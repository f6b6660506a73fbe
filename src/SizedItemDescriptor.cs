/// <summary>
/// Sealed descriptor that passes its category and size unchanged to ActivableItemDescriptor, adding
/// no behavior of its own.
/// </summary>
internal sealed class SizedItemDescriptor : ActivableItemDescriptor
{
	public SizedItemDescriptor(ItemCategory category, ItemSize size) : base(category, size)
	{
	}
}
