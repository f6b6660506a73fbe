using ExitGames.Client.Photon;

/// <summary>
/// Fetches the robot submission limits: the value a submitted robot is worth.
/// </summary>
internal sealed class SubmissionLimitsRequest : RequestBase<RobotSubmissionLimits>, ISubmissionLimitsRequest
{
	public SubmissionLimitsRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.SubmissionLimits;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override RobotSubmissionLimits ProcessResponse(OperationResponse response)
	{
		return new RobotSubmissionLimits((int)response.Parameters[(byte)WebServicesParameterCode.Result]);
	}
}
