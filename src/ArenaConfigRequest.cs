using ExitGames.Client.Photon;

/// <summary>
/// Fetches the battle arena's structures: the serialized team base and equalizer, and the team
/// bases' value.
/// </summary>
internal sealed class ArenaConfigRequest : RequestBase<ArenaConfig>, ArenaConfigTask
{
	public ArenaConfigRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.ArenaConfig;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override ArenaConfig ProcessResponse(OperationResponse response)
	{
		byte[] teamBase = (byte[])response.Parameters[(byte)WebServicesParameterCode.TeamBaseData];
		byte[] equalizer = (byte[])response.Parameters[(byte)WebServicesParameterCode.EqualizerData];
		int teamBaseValue = (int)response.Parameters[(byte)WebServicesParameterCode.TeamBaseValue];
		return new ArenaConfig(teamBase, equalizer, teamBaseValue);
	}
}
