using System.Collections.Generic;
using ExitGames.Client.Photon;
using SocialServiceLayer.Photon;

/// <summary>
/// Sends a friend invite for the name under parameter 1. On success the name is kept in the
/// cached friend list as an invite sent (with the user id the answer carries, if any), and the
/// whole cache is the answer, read-only.
/// </summary>
internal sealed class InviteFriendRequestImpl : RequestBase<IList<Friend>>, InviteFriendRequest
{
	string friendName;

	public InviteFriendRequestImpl() : base(StringLookup.iiz(115383550), StringLookup.iiz(115529918), 0)
	{
	}

	/// <summary>
	/// Must be called before sending, or the request carries a null name.
	/// </summary>
	public void Inject(string friendName)
	{
		this.friendName = friendName;
	}

	protected override byte GetOperationCode()
	{
		return (byte)SocialOperationCode.InviteFriend;
	}

	protected override OperationRequest CreateOperationRequest()
	{
		OperationRequest request = new OperationRequest();
		request.OperationCode = GetOperationCode();
		Dictionary<byte, object> parameters = new Dictionary<byte, object>();
		parameters[(byte)1] = friendName;
		request.Parameters = parameters;
		return request;
	}

	protected override IList<Friend> ProcessResponse(OperationResponse response)
	{
		if (ClientCache.Friends == null)
		{
			ClientCache.Friends = new List<Friend>();
		}
		Friend friend = ClientCache.Friends.Find(delegate(Friend f)
		{
			return f.Name == friendName;
		});
		if (friend == null)
		{
			object userId;
			string id = response.Parameters != null && response.Parameters.TryGetValue((byte)SocialParameterCode.Guid, out userId) ? userId as string : string.Empty;
			ClientCache.Friends.Add(new Friend(friendName, id, FriendInviteStatus.InviteSent));
		}
		return ClientCache.Friends.AsReadOnly();
	}
}
