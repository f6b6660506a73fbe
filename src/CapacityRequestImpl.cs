using ExitGames.Client.Photon;

/// <summary>
/// Fetches the item count limits: the default one and the two that apply in other modes.
/// </summary>
internal sealed class CapacityRequestImpl : RequestBase<CapacitySettings>, CapacityRequest
{
	public CapacityRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.Capacity;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override CapacitySettings ProcessResponse(OperationResponse response)
	{
		uint defaultLimit = (uint)response.Parameters[(byte)WebServicesParameterCode.DefaultCapacity];
		uint secondLimit = (uint)response.Parameters[(byte)WebServicesParameterCode.SecondCapacity];
		uint thirdLimit = (uint)response.Parameters[(byte)WebServicesParameterCode.ThirdCapacity];
		return new CapacitySettings(defaultLimit, secondLimit, thirdLimit);
	}
}
