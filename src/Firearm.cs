/*
 * Defines a firearm item type that passes its category and size straight to the base constructor,
 * adding nothing of its own.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

internal sealed class Firearm : InactiveItemDescriptor
{
	public Firearm(ItemCategory category, ItemSize size) : base(category, size)
	{
	}
}
