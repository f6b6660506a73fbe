using ExitGames.Client.Photon;

/// <summary>
/// Fetches the top rank and the player's rank. The answer is kept and later requests answer from
/// it; Finish drops it, so the next request asks the server again.
/// </summary>
internal sealed class RankRequestImpl : RequestBase<ItemStats>, RankRequest
{
	static ItemStats _cached;

	public RankRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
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
		return (byte)WebServicesOperationCode.Rank;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override ItemStats ProcessResponse(OperationResponse response)
	{
		int topRank = (int)response.Parameters[(byte)WebServicesParameterCode.TopRank];
		int playerRank = (int)response.Parameters[(byte)WebServicesParameterCode.Rank];
		_cached = new ItemStats(topRank, playerRank);
		return _cached;
	}
}
