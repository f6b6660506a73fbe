/*
 * Pairs a rotation-state definition with an item variant as two public, mutable fields.
 */
using Server.Items;

internal sealed class ItemRecord : DependencyHolder
{
    public IRotationState Definition;
    public ItemVariant Variant;
}
