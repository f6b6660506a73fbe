/// <summary>
/// Describes an item by its category and size. Two descriptors of the same category and size are
/// the same item: they are equal and share one hash code, which is the item id.
/// </summary>
internal abstract class ItemDescriptor
{
    readonly ItemCategory _itemCategory;
    readonly ItemSize _itemSize;

    protected ItemDescriptor(ItemCategory category, ItemSize size)
    {
        _itemCategory = category;
        _itemSize = size;
    }

    public ItemCategory itemCategory
    {
        get { return _itemCategory; }
    }

    public ItemSize itemSize
    {
        get { return _itemSize; }
    }

    public abstract bool isActivable { get; }

    public int itemId
    {
        get { return CubeTypeUtility.GetCubeId(_itemCategory, _itemSize); }
    }

    /// <summary>
    /// The kind of item, from the category's band: movement below 100, weapons 100 to 799,
    /// modules (energy included) from 800.
    /// </summary>
    public ItemType typeId
    {
        get
        {
            int category = (int)_itemCategory;

            if (category == 0)
                return ItemType.NotAFunctionalItem;
            if (category < 100)
                return ItemType.Movement;
            if (category < 800)
                return ItemType.Weapon;

            return ItemType.Module;
        }
    }

    public override bool Equals(object obj)
    {
        ItemDescriptor other = obj as ItemDescriptor;

        return other != null && other._itemCategory == _itemCategory && other._itemSize == _itemSize;
    }

    public override int GetHashCode()
    {
        return itemId;
    }
}
