/// <summary>
/// The id the server gives a slot.
/// </summary>
internal sealed class UniqueSlotIdentifier
{
    public readonly string slotId;

    public UniqueSlotIdentifier(string slotId)
    {
        this.slotId = slotId;
    }
}
