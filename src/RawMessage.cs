/// <summary>
/// Pairs a numeric message id with its raw byte payload.
/// </summary>
sealed class RawMessage
{
    public uint messageId;
    public byte[] payload;

    public RawMessage(uint messageId, byte[] payload)
    {
        this.messageId = messageId;
        this.payload = payload;
    }
}
