/*
 * Sends a parameterless Photon operation with code 15 and turns the response into a single
 * boolean.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;

internal sealed class ServerFlagRequest : AnswerRequestBase<bool>, LoginRequest
{
	public ServerFlagRequest() : base(StringLookup.Get(115383550), StringLookup.Get(115382968), 0)
	{
	}

	protected override byte OperationCode
	{
		get
		{
			return 15;
		}
	}

	protected override OperationRequest BuildRequest()
	{
		OperationRequest request = new OperationRequest();
		request.OperationCode = OperationCode;
		Dictionary<byte, object> parameters = new Dictionary<byte, object>();
		request.Parameters = parameters;
		return request;
	}

	protected override bool ProcessResponse(OperationResponse response)
	{
		// The flag is parameter 28 of the response; a missing key or a non-bool value throws
		// rather than defaulting.
		bool flag = (bool)response.Parameters[28];
		return flag;
	}
}
