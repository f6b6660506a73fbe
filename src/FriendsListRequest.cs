/*
 * Sends operation 1 with the stored friend name under parameter key 1. It then copies the boolean
 * at response key 2 into that cached friend's online flag and marks the invite Accepted. Inject
 * must run before the request is built, because the name is read only at that point.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;
using RCNetwork;
using RCNetwork.Events;
using RCNetwork.Server.Photon;
using RC.Server.Service;
using Server;
using SocialServiceLayer.Common;
using SocialServiceLayer.Photon;
using Svelto.ServiceLayer;
using UnityEngine;
using UnityEngine.Assertions;

sealed class FriendsListRequest : RequestBase<IList<Friend>>, AcceptFriendRequest
{
    public FriendsListRequest():
        base(StringLookup.iiz(115383550),
             StringLookup.iiz(115529918), 0)
    {
        
    }
    
    public void Inject(string friendName)
    {
        this.friendName = friendName;
    }

    protected override OperationRequest CreateOperationRequest()
    {
        OperationRequest obj = new OperationRequest();
        obj.OperationCode = GetOperationCode();
        Dictionary<byte, object> dictionary = new Dictionary<byte, object>();
        dictionary[(byte)1] = friendName;
        obj.Parameters = dictionary;
        return obj;
    }

    protected override IList<Friend> ProcessResponse(OperationResponse operationResponse)
    {
        bool b = (bool)((Dictionary<byte, object>)operationResponse.Parameters)[(byte)2];
        // Find takes the first friend with that name; when there is none, the cache is left
        // unchanged but is still returned.
        Friend request = ClientCache.Friends.Find(delegate(Friend f)
        {
            return f.Name == this.friendName;
        });
        if (request != null)
        {
            request.IsOnline = b;
            request.InviteStatus = FriendInviteStatus.Accepted;
        }
        // The read-only wrapper is a view over the live cache list, so later changes to the cache
        // show through it.
        return ClientCache.Friends.AsReadOnly();
    }

    protected override byte GetOperationCode()
    {
        return 1;
    }

    string friendName;

}
