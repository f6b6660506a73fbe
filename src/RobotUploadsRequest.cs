using ExitGames.Client.Photon;

/// <summary>
/// Fetches how many robots the player has uploaded and how many may be uploaded.
/// </summary>
internal sealed class RobotUploadsRequest : RequestBase<RobotUploadQuota>, IRobotUploadsRequest
{
	public RobotUploadsRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.RobotUploads;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override RobotUploadQuota ProcessResponse(OperationResponse response)
	{
		uint uploadCount = (uint)response.Parameters[(byte)WebServicesParameterCode.UploadCount];
		uint uploadLimit = (uint)response.Parameters[(byte)WebServicesParameterCode.UploadLimit];
		return new RobotUploadQuota(uploadCount, uploadLimit);
	}
}
