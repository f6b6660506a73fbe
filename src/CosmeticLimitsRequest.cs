/*
 * A request whose base sends a parameterless operation under the CosmeticLimits code;
 * ProcessResponse turns the answer into a CosmeticRenderLimits value.
 */
using ExitGames.Client.Photon;

/// <summary>
/// Fetches the cosmetic render limits: trails, lights and particle systems per machine.
/// </summary>
internal sealed class CosmeticLimitsRequest : RequestBase<CosmeticRenderLimits>, ICosmeticLimitsRequest
{
	public CosmeticLimitsRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.CosmeticLimits;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override CosmeticRenderLimits ProcessResponse(OperationResponse response)
	{
		CosmeticRenderLimits limits;
		// Each parameter is cast straight to uint, so a missing key or a value of another type
		// throws rather than defaulting.
		limits.trailLimit = (uint)response.Parameters[(byte)WebServicesParameterCode.TrailLimit];
		limits.lightLimit = (uint)response.Parameters[(byte)WebServicesParameterCode.LightLimit];
		limits.particleSystemLimit = (uint)response.Parameters[(byte)WebServicesParameterCode.ParticleSystemLimit];
		return limits;
	}
}
