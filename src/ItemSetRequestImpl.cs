using ExitGames.Client.Photon;

/// <summary>
/// Fetches the item set: where each grade segment starts, the final segment and where it ends.
/// </summary>
internal sealed class ItemSetRequestImpl : RequestBase<ItemSetResult>, ItemSetRequest
{
	public ItemSetRequestImpl() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.ItemSet;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override ItemSetResult ProcessResponse(OperationResponse response)
	{
		uint[] segmentStarts = (uint[])response.Parameters[(byte)WebServicesParameterCode.SegmentStarts];
		uint finalSegment = (uint)response.Parameters[(byte)WebServicesParameterCode.FinalSegment];
		uint finalSegmentEnd = (uint)response.Parameters[(byte)WebServicesParameterCode.FinalSegmentEnd];
		return new ItemSetResult(segmentStarts, finalSegment, finalSegmentEnd);
	}
}
