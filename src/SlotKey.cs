/// <summary>
/// Holds a slot index and an unsigned sequence number. The setters are private and used only by the
/// constructor, so the pair cannot change after construction. The constructor takes the index
/// first.
/// </summary>
internal sealed class SlotKey
{
    private uint _sequenceNumber;
    private int _slotIndex;

    public SlotKey(int slotIndex, uint sequenceNumber)
    {
        SetSequenceNumber(sequenceNumber);
        SetSlotIndex(slotIndex);
    }

    public uint GetSequenceNumber()
    {
        return _sequenceNumber;
    }

    private void SetSequenceNumber(uint value)
    {
        _sequenceNumber = value;
    }

    public int GetSlotIndex()
    {
        return _slotIndex;
    }

    private void SetSlotIndex(int value)
    {
        _slotIndex = value;
    }
}
