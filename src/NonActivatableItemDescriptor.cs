/// <summary>
/// Item descriptor that passes category and size to its base and always reports itself not
/// activable.
/// </summary>
internal sealed class NonActivatableItemDescriptor : ItemDescriptor {
    public NonActivatableItemDescriptor(ItemCategory category, ItemSize size) : base(category, size) {
    }
    public override bool isActivable {
        get {
            return false;
        }
    }
}
