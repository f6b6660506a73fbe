using ExitGames.Client.Photon;

/// <summary>
/// Fetches the client configuration of the current map. The answer is kept for every later
/// request, which answers at once from it: callers read the result right after Execute returns.
/// </summary>
internal sealed class ConfigRequestImpl : RequestBase<ConfigResult>, ConfigRequest
{
	static ConfigResult _cached;

	public ConfigRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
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
		return (byte)WebServicesOperationCode.Config;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override ConfigResult ProcessResponse(OperationResponse response)
	{
		bool isTitanMap = (bool)response.Parameters[(byte)WebServicesParameterCode.IsTitanMap];
		bool useImperialUnits = (bool)response.Parameters[(byte)WebServicesParameterCode.UseImperialUnits];
		int value = (int)response.Parameters[(byte)WebServicesParameterCode.ConfigValue];
		_cached = new ConfigResult(isTitanMap, useImperialUnits, value);
		return _cached;
	}
}
