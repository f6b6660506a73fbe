/*
 * Fetches the friend list and caches the parsed result in ClientCache.Friends. Execute picks the
 * path. ProcessResponse parses the two response arrays and refills the cache. Both paths hand back
 * a read-only FriendList over the cached list.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Svelto.ServiceLayer;

/// <summary>
/// Answers from ClientCache.Friends when it is filled and no forced reload was asked; otherwise it
/// asks the server with operation code 4.
/// </summary>
internal sealed class FriendListRequest : RequestBase<FriendList>, GetFriendsRequest, IShareableRequest
{
	private bool forceReload;

	protected override byte GetOperationCode()
	{
		return 4;
	}

	public bool GetIsShared()
	{
		return forceReload;
	}

	public void SetIsShared(bool value)
	{
		forceReload = value;
	}

	public override void Execute()
	{
		// When the shared flag is set, the cache is cleared first so the fresh response replaces
		// it.
		if (GetIsShared())
		{
			ClientCache.Friends = null;
			base.Execute();
		}
		else if (ClientCache.Friends != null)
		{
			// The cached list is delivered only if an answer with a succeed callback is set;
			// otherwise nothing is returned.
			if (GetAnswer() != null && GetAnswer().succeed != null)
			{
				GetAnswer().succeed(new FriendList(ClientCache.Friends.AsReadOnly()));
			}
		}
		else
		{
			base.Execute();
		}
	}

	protected override OperationRequest CreateOperationRequest()
	{
		return new OperationRequest
		{
			Parameters = new Dictionary<byte, object>(),
			OperationCode = GetOperationCode()
		};
	}

	protected override FriendList ProcessResponse(OperationResponse response)
	{
		Friend[] array = (Friend[])response.Parameters[5];
		ClientCache.Friends = new List<Friend>(array);
		Hashtable[] array2 = (Hashtable[])response.Parameters[76];
		// Each friend takes its status from the first table whose "n" entry equals its name.
		// Friends with no match get no status call. The search costs friends × tables comparisons.
		for (int i = 0; i < array.Length; i++)
		{
			Friend friend = array[i];
			for (int j = 0; j < array2.Length; j++)
			{
				if (friend.Name == (string)array2[j]["n"])
				{
					friend.SetNetworkStatus(new AvatarDefinition((bool)array2[j]["ptd"], (int)array2[j]["ps"]));
					break;
				}
			}
		}
		return new FriendList(ClientCache.Friends.AsReadOnly());
	}

	public FriendListRequest()
		: base(StringLookup.iiz(115383550), StringLookup.iiz(115529046), 0)
	{
	}
}
