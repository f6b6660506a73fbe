/*
 * Sends a start-up request with the Axh operation code and no parameters, then reads the Result
 * parameter of the response as an int count.
 */
using ExitGames.Client.Photon;

/// <summary>
/// Start-up request of StartupCountRequest: one count.
/// </summary>
internal sealed class AxhRequest : RequestBase<int>, StartupCountRequest
{
	public AxhRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.Axh;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override int ProcessResponse(OperationResponse response)
	{
		// The unboxing cast throws if the Result value is not a boxed int.
		return (int)response.Parameters[(byte)WebServicesParameterCode.Result];
	}
}
