using Services.Web.Photon;

/// <summary>
/// The player's custom game session: the room (null when there is none) and what the lookup found.
/// </summary>
internal sealed class GameModeSelectionResponse
{
    public readonly RoomSnapshot room;
    public readonly CustomGameSessionRetrieveResponse retrieveResponse;

    public GameModeSelectionResponse(RoomSnapshot room, CustomGameSessionRetrieveResponse response)
    {
        this.room = room;
        retrieveResponse = response;
    }
}
