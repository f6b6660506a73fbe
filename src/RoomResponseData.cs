/// <summary>
/// The server's answer to joining a room, as it sends it.
/// </summary>
internal sealed class RoomResponseData
{
}
