/// <summary>
/// Sealed InactiveItemDescriptor that only forwards category and size to its base constructor.
/// </summary>
internal sealed class SizedItem4 : InactiveItemDescriptor {
    public SizedItem4(ItemCategory category, ItemSize size) : base(category, size) {
    }
}
