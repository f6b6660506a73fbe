/*
 * Sends an empty operation under the Ffk operation code and casts the answer's Result parameter to
 * a uint-to-uint dictionary.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;

/// <summary>
/// Start-up request of ffk: a table of ids to values.
/// </summary>
internal sealed class FfkRequest : RequestBase<Dictionary<uint, uint>>, ffk
{
	public FfkRequest() : base(StringLookup.iiz(115383550), string.Empty, 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return (byte)WebServicesOperationCode.Ffk;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest();
	}

	protected override Dictionary<uint, uint> ProcessResponse(OperationResponse response)
	{
		// If Result is not a Dictionary<uint, uint>, the cast throws InvalidCastException.
		return (Dictionary<uint, uint>)response.Parameters[(byte)WebServicesParameterCode.Result];
	}
}
