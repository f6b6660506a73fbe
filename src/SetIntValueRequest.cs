/*
 * Sends one integer to the server as a Photon operation. Inject stores the value, and
 * CreateOperationRequest places it under parameter key 94 with the operation code from
 * GetOperationCode.
 */
using System.Collections.Generic;

using ExitGames.Client.Photon;

using Svelto.ServiceLayer;

internal sealed class SetIntValueRequest : PhotonRequestBase, IPhotonRequest, IServiceRequest<int>
{
	int value;

	public SetIntValueRequest() : base(StringLookup.iiz(115387656), StringLookup.iiz(115452366), 0)
	{
	}

	protected override byte GetOperationCode()
	{
		return 100;
	}

	/// <summary>
	/// Must be called before the request is built; otherwise the default 0 is sent.
	/// </summary>
	public void Inject(int newValue)
	{
		value = newValue;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		OperationRequest operationRequest = new OperationRequest ();
		operationRequest.Parameters = new Dictionary<byte, object> ();
		operationRequest.Parameters [94] = value;
		operationRequest.OperationCode = GetOperationCode();
		return operationRequest;
	}
}
