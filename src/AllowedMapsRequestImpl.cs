/*
 * Sends the allowed-maps operation with no parameters and turns the answer into a list of maps for
 * each game mode, plus a table of each map's name string key.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Fetches the maps allowed in custom games, by game mode, and each map's name string key.
/// </summary>
internal sealed class AllowedMapsRequestImpl : RequestBase<CustomGamesAllowedMapsData>, AllowedMapsRequest
{
	public AllowedMapsRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.AllowedMaps;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override CustomGamesAllowedMapsData ProcessResponse(OperationResponse response)
	{
		// The server keys modes by int; each key is cast to GameModeType, so key 2 becomes
		// (GameModeType)2, and its array is copied into a new list.
		Dictionary<int, string[]> mapsByMode = (Dictionary<int, string[]>)response.Parameters[(byte)WebServicesParameterCode.AllowedMaps];
		// Sized to the number of modes so it never grows while being filled.
		Dictionary<GameModeType, List<string>> allowedMaps = new Dictionary<GameModeType, List<string>>(mapsByMode.Count);
		foreach (KeyValuePair<int, string[]> entry in mapsByMode)
			allowedMaps.Add((GameModeType)entry.Key, new List<string>(entry.Value));
		Dictionary<string, string> mapNameStrings = (Dictionary<string, string>)response.Parameters[(byte)WebServicesParameterCode.MapNameStrings];
		return new CustomGamesAllowedMapsData(allowedMaps, mapNameStrings);
	}
}
