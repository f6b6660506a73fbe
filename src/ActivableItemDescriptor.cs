/// <summary>
/// Item descriptor whose isActivable override always returns true, passing category and size
/// unchanged to ItemDescriptor.
/// </summary>
internal class ActivableItemDescriptor : ItemDescriptor
{
	public ActivableItemDescriptor(ItemCategory category, ItemSize size) : base(category, size)
	{
	}

	public override bool isActivable
	{
		get
		{
			return true;
		}
	}
}
