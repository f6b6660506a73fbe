/// <summary>
/// Item descriptor that forwards category and size to its base and always reports activable.
/// </summary>
internal sealed class ActivableItemDescriptor2 : ItemDescriptor {
    public ActivableItemDescriptor2(ItemCategory category, ItemSize size) : base(category, size) {
    }
    public override bool isActivable {
        get {
            return true;
        }
    }
}
