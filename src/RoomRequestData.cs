/// <summary>
/// Which room to join: the room's id, which is its name.
/// </summary>
internal sealed class RoomRequestData
{
    public readonly string RoomId;

    public RoomRequestData(string roomId)
    {
        RoomId = roomId;
    }
}
