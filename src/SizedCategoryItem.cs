/*
 * Sealed subclass that adds no members and only forwards category and size to its base
 * constructor.
 */
using UnityEngine;
using UnityEngine.Events;

internal sealed class SizedCategoryItem : InactiveItemDescriptor
{
    public SizedCategoryItem(ItemCategory category, ItemSize size) : base(category, size)
    {
    }
}
