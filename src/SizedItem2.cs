/*
 * Sealed descriptor that only forwards its category and size to InactiveItemDescriptor.
 */
using log4net;
using UnityEngine;

internal sealed class SizedItem2 : InactiveItemDescriptor
{
	public SizedItem2(ItemCategory category, ItemSize size) : base(category, size)
	{
	}
}
