/// <summary>
/// Slot identifier with an offset and length; constructor takes offset first.
/// </summary>
internal struct SlotRange
{
	public UniqueSlotIdentifier Slot;
	public uint Length;
	public uint Offset;

	public SlotRange(UniqueSlotIdentifier slot, uint offset, uint length)
	{
		Slot   = slot;
		Length = length;
		Offset = offset;
	}
}
