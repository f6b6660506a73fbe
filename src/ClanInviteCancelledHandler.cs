using System.Collections.Generic;
using ExitGames.Client.Photon;
using Fabric;
using RCNetwork.Events;
using Server;
using Server.Account.Friends;
using SocialServiceLayer.Common;
using SocialServiceLayer.Photon;
using Svelto.ServiceLayer;
using UnityEngine;
using UnityEngine.Assertions;

sealed class ClanInviteCancelledHandler : PhotonEventHandlerBase<HeaderDto[]>, ClanInviteCancelledEvent, IEventListenerWithData<HeaderDto[]>, IFriendInviteHandler
{
    public ClanInviteCancelledHandler() : base()
    {
    }

    /// <summary>
    /// Drops the cancelled invite named by parameter 31 from the cache, then publishes the
    /// remaining entries twice: once as an array copy and once through SocialCollectionHelpers.ValuesToArray.
    /// </summary>
    protected override void ParseData(ExitGames.Client.Photon.EventData eventData)
    {
        var name = (string) eventData.Parameters[31];

        // The key check means an unknown name is not an error.
        if (ClientCache.ItemsByKey.ContainsKey(name))
            ClientCache.ItemsByKey.Remove(name);

        var enumerable = new HeaderDto[ClientCache.ItemsByKey.Count];
        ClientCache.ItemsByKey.Values.CopyTo(enumerable, 0);

        NotifyListeners(enumerable);
        NotifyListeners(SocialCollectionHelpers.ValuesToArray<string, HeaderDto>(ClientCache.ItemsByKey.Values));
    }

    public override SocialEventCode GetEventCode()
    {
        return SocialServiceLayer.Photon.SocialEventCode.ClanInviteCancelled;
    }
}
