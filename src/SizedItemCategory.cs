/*
 * Sealed, member-less subclass that forwards its category and size unchanged to the
 * InactiveItemDescriptor constructor.
 */
using Teak.Data;

internal sealed class SizedItemCategory : InactiveItemDescriptor
{
	public SizedItemCategory(ItemCategory category, ItemSize size) : base(category, size)
	{
	}
}
