/*
 * Sends operation code 24 with no parameters and turns the reply into a GameStartResult holding
 * two maps. ProcessResponse reads parallel arrays of names, visibilities, game mode types and dev
 * ownership flags. It builds the first ColorScheme from index 0 of each array and the second from
 * index 1, then pairs them with an expiration value. The explicit IBkvServiceRequest.Execute
 * forwards to the base Execute.
 */
using UnityEngine;

internal sealed class MapListOperation : OperationRequestBase<GameStartResult>, IBkvServiceRequest
{
    public MapListOperation()
        :base (StringLookup.Get(115383550), StringLookup.Get(115451096), 0)
    {}

    protected override byte GetOperationCode() => 24;

    protected override ExitGames.Client.Photon.OperationRequest CreateOperationRequest()
    {
        // The dictionary stays empty, so only the operation code tells the server what is asked
        // for.
        var request = new ExitGames.Client.Photon.OperationRequest
        {
            Parameters = new System.Collections.Generic.Dictionary<byte, object>(),
            OperationCode = GetOperationCode()
        };

        return request;
    }

    protected override GameStartResult ProcessResponse(ExitGames.Client.Photon.OperationResponse response)
    {
        var parameters = response.Parameters;

        // These arrays are parallel: index i of each describes the same map, and each needs at
        // least two elements or the indexing below throws.
        string[] nameData = Decode.Get<string[]>(parameters, (byte)78);
        int[] maps_visibilities = Decode.Get<int[]>(parameters, (byte)66);
        int[] maps_gameModeTypes = Decode.Get<int[]>(parameters, (byte)136);
        bool[] maps_dev_ownership = Decode.Get<bool[]>(parameters, (byte)37);
        long expiration = Decode.Get<long>(parameters, (byte)145);

        string mapNameX = nameData[0];
        // The integers are cast to enums without a range check, so an unknown number becomes an
        // unnamed enum value.
        EventSystem.DataStructures.MapVisibility visibilityX = (EventSystem.DataStructures.MapVisibility)maps_visibilities[0];
        GameModeType gameModeTypeX = (GameModeType)maps_gameModeTypes[0];
        bool ownedByDevX = maps_dev_ownership[0];

        var map_x = new ColorScheme(mapNameX, visibilityX, gameModeTypeX, ownedByDevX);

        string mapNameY = nameData[1];
        EventSystem.DataStructures.MapVisibility visibilityY = (EventSystem.DataStructures.MapVisibility)maps_visibilities[1];
        GameModeType gameModeTypeY = (GameModeType)maps_gameModeTypes[1];
        bool ownedByDevY = maps_dev_ownership[1];
        
        var map_y = new ColorScheme(mapNameY, visibilityY, gameModeTypeY, ownedByDevY);

        // The map from index 0 is always passed first and the map from index 1 second.
        var active = new GameStartResult(map_x, map_y, expiration);

        return active;
    }

    void IBkvServiceRequest.Execute()
    {
        Execute();
    }
}
