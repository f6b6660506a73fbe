using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Selects the injected game mode for the player's custom game session; the answer is the
/// server's result code.
/// </summary>
internal sealed class CustomGameModeRequest : RequestBase<int>, ICustomGameModeRequest
{
	GameModeType _gameMode;

	public CustomGameModeRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	public void Inject(GameModeType gameMode)
	{
		_gameMode = gameMode;
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.CustomGameMode;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest { Parameters = new Dictionary<byte, object> { { (byte)WebServicesParameterCode.Data, (int)_gameMode } } };
	}

	protected override int ProcessResponse(OperationResponse response)
	{
		return (int)response.Parameters[(byte)WebServicesParameterCode.Result];
	}
}
