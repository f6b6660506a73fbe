/*
 * Service request that joins a room. Inject stores the request data, CreateOperationRequest sends
 * operation code 150 with the room id under parameter key 183, and ProcessResponse casts the
 * response value under key 168 to RoomResponseData.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ExitGames.Client.Photon;
using Svelto.ServiceLayer;

internal sealed class JoinRoomRequest : ServiceRequestBase3<RoomResponseData>, IServiceRequestMarker, IServiceRequest<RoomRequestData>, IAnswerOnComplete<RoomResponseData>, IServiceRequest
{
	private RoomRequestData request;

	public JoinRoomRequest()
		: base(StringLookup.Get(115355105), StringLookup.Get(115427698), 0)
	{
	}

	[SpecialName]
	protected override byte GetOperationCode()
	{
		return 150;
	}

	/// <summary>
	/// Must be called before the request is sent, because CreateOperationRequest reads
	/// request.RoomId.
	/// </summary>
	public void Inject(RoomRequestData dependency)
	{
		request = dependency;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		OperationRequest operationRequest = new OperationRequest();
		operationRequest.OperationCode = GetOperationCode();
		Dictionary<byte, object> dictionary = new Dictionary<byte, object>();
		dictionary[183] = request.RoomId;
		operationRequest.Parameters = dictionary;
		return operationRequest;
	}

	protected override RoomResponseData ProcessResponse(OperationResponse response)
	{
		return (RoomResponseData)response[168];
	}
}
