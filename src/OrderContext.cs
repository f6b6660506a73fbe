/// <summary>
/// The machine and the item a weapon order selects.
/// </summary>
internal sealed class OrderContext
{
    public int machineId;
    public ItemDescriptor itemDescriptor;

    public void Set(int machineId, ItemDescriptor itemDescriptor)
    {
        this.machineId = machineId;
        this.itemDescriptor = itemDescriptor;
    }
}
