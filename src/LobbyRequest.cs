/*
 * Sends operation 102 carrying the lobby type, then reads LobbyData from the response.
 * SubmitLobbyType must be called before the request is built; otherwise the default LobbyType
 * value is sent.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Svelto.ServiceLayer;

internal sealed class LobbyRequest : ServiceRequestBase3<LobbyData>, ILobbyTypeRequest, IServiceRequest,
    IAnswerOnComplete<LobbyData>
{
    private LobbyType _lobbyType;

    public LobbyRequest() : base(StringLookup.Get(115436456), StringLookup.Get(115436465), 0)
    {
    }

    protected override byte GetOperationCode()
    {
        return 102;
    }

    public void SubmitLobbyType(LobbyType lobbyType)
    {
        _lobbyType = lobbyType;
    }

    protected override OperationRequest CreateOperationRequest()
    {
        OperationRequest request = new OperationRequest();
        request.Parameters = new Dictionary<byte, object>();
        // Key 134 carries the lobby type. The dictionary is new on every call, so Add cannot meet
        // a duplicate key.
        request.Parameters.Add(134, _lobbyType);
        request.OperationCode = GetOperationCode();
        return request;
    }

    protected override LobbyData ProcessResponse(OperationResponse response)
    {
        // This throws KeyNotFoundException if key 111 is absent, and InvalidCastException if the
        // value is not LobbyData.
        LobbyData lobbyData = (LobbyData)response.Parameters[111];
        return lobbyData;
    }
}
