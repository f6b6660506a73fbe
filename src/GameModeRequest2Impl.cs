using System;
using ExitGames.Client.Photon;

/// <summary>
/// Fetches the game mode parameters of the current battle. Only what the battle's reports read is
/// taken from the answer: the mode, its ranked and custom flags, the game's name, the extra info and
/// the brawl flag.
/// </summary>
internal sealed class GameModeRequest2Impl : RequestBase<GameModeResult>, GameModeRequest2
{
	public GameModeRequest2Impl() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.GameMode;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override GameModeResult ProcessResponse(OperationResponse response)
	{
		GameModeType type = (GameModeType)(int)response.Parameters[(byte)WebServicesParameterCode.GameModeType];
		bool isRanked = (bool)response.Parameters[(byte)WebServicesParameterCode.IsRanked];
		bool isCustomGame = (bool)response.Parameters[(byte)WebServicesParameterCode.IsCustomGame];
		string gameName = (string)response.Parameters[(byte)WebServicesParameterCode.GameName];
		string extraInfo = (string)response.Parameters[(byte)WebServicesParameterCode.ExtraInfo];
		bool isBrawl = (bool)response.Parameters[(byte)WebServicesParameterCode.IsBrawl];
		GameModeKey key = new GameModeKey(type, isRanked, isCustomGame);
		return new GameModeResult(null, 0, gameName, key, DateTime.UtcNow, null, null, extraInfo, 0, isBrawl);
	}
}
