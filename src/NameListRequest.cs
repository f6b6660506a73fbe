/*
 * Sends the injected names to the server as a string array under parameter key 50 with operation
 * code 22. Inject must run before the request is built, and the response is not read.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Svelto.ServiceLayer;

internal sealed class NameListRequest : PhotonRequestBase, IRequestDescriptor, IServiceRequest<List<string>>
{
	private List<string> names;

	protected override byte GetOperationCode()
	{
		return 22;
	}

	public void Inject(List<string> input)
	{
		names = input;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		string[] array = names.ToArray();
		Dictionary<byte, object> parameters = new Dictionary<byte, object>();
		parameters.Add(50, array);
		return new OperationRequest
		{
			Parameters = parameters,
			OperationCode = GetOperationCode()
		};
	}

	protected override void ProcessResponse(OperationResponse response)
	{
	}

	public NameListRequest()
		: base(StringLookup.iiz(115383550), StringLookup.iiz(115437172), 0)
	{
	}
}
