/// <summary>
/// What an item update sends: the item, whether it is hidden, its quantity and its slot.
/// </summary>
internal sealed class ItemUpdateDependency
{
    public readonly ItemDescriptor item;
    public readonly bool isHidden;
    public readonly int quantity;
    public readonly string slotName;

    public ItemUpdateDependency(ItemDescriptor item, bool isHidden, int quantity, string slotName)
    {
        this.item = item;
        this.isHidden = isHidden;
        this.quantity = quantity;
        this.slotName = slotName;
    }
}
