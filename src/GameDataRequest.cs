using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Validates the game data with the server, for the injected id when one is given. The answer is
/// kept and later requests answer from it; Finish drops it, so the next request asks the server
/// again.
/// </summary>
internal sealed class GameDataRequest : RequestBase<GameDataAnswer>, GameDataService
{
	static GameDataAnswer _cached;

	uint? _id;

	public GameDataRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	public void Inject(uint? id)
	{
		_id = id;
	}

	public void Finish()
	{
		_cached = null;
	}

	public override void Execute()
	{
		if (_cached == null)
			base.Execute();
		else if (GetAnswer() != null && GetAnswer().succeed != null)
			GetAnswer().succeed(_cached);
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.GameData;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		OperationRequest request = new OperationRequest { Parameters = new Dictionary<byte, object>() };
		if (_id.HasValue)
			request.Parameters[(byte)WebServicesParameterCode.Data] = _id.Value;
		return request;
	}

	protected override GameDataAnswer ProcessResponse(OperationResponse response)
	{
		_cached = new GameDataAnswer();
		return _cached;
	}
}
