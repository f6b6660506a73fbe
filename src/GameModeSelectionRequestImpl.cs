using ExitGames.Client.Photon;
using Services.Web.Photon;

/// <summary>
/// Fetches the player's custom game session: the room, when there is one, and what the lookup
/// found. The last session read answers later requests at once; Initialize drops it, so the next
/// request asks the server again.
/// </summary>
internal sealed class GameModeSelectionRequestImpl : RequestBase<GameModeSelectionResponse>, GameModeSelectionRequest
{
	static GameModeSelectionResponse _lastSession;

	public GameModeSelectionRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	public void Initialize()
	{
		_lastSession = null;
	}

	public override void Execute()
	{
		if (_lastSession == null)
			base.Execute();
		else if (GetAnswer() != null && GetAnswer().succeed != null)
			GetAnswer().succeed(_lastSession);
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.GameModeSelection;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override GameModeSelectionResponse ProcessResponse(OperationResponse response)
	{
		object roomData = response[(byte)WebServicesParameterCode.Room];
		RoomSnapshot room = roomData != null ? new RoomSnapshot(roomData) : null;
		CustomGameSessionRetrieveResponse found = (CustomGameSessionRetrieveResponse)(int)response.Parameters[(byte)WebServicesParameterCode.Result];
		_lastSession = new GameModeSelectionResponse(room, found);
		return _lastSession;
	}
}
