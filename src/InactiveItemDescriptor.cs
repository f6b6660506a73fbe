/// <summary>
/// Item descriptor that passes category and size to the base and reports isActivable as false.
/// </summary>
class InactiveItemDescriptor : ItemDescriptor
{
    public InactiveItemDescriptor(ItemCategory category, ItemSize size) : base(category, size)
    {
    }
    public override bool isActivable
    {
        get
        {
            return false;
        }
    }
}
