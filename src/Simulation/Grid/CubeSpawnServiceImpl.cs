using System.Collections.Generic;
using SocialServiceLayer.Photon;
using Svelto.IoC;
using Svelto.ServiceLayer;

namespace Simulation.Grid
{
	/// <summary>
	/// Holds the party joined through it, sends its invites through the request factory and shows
	/// the notifications it is given through the notification observable.
	/// </summary>
	internal sealed class CubeSpawnServiceImpl : CubeSpawnService, IPartyController
	{
		[Inject] internal IServiceRequestFactory RequestFactory { private get; set; }
		[Inject] internal NotificationObservable Notifications { private get; set; }

		CubeLayoutData _currentParty;

		public object GetCurrentParty()
		{
			return _currentParty;
		}

		/// <summary>
		/// The party the session message names becomes the current party.
		/// </summary>
		public void JoinOrCreateParty(CubeLayoutData sessionMessage)
		{
			_currentParty = sessionMessage;
		}

		/// <summary>
		/// The current party takes an invite while one of its slots is free.
		/// </summary>
		public bool IsPartyReady()
		{
			return _currentParty != null && _currentParty.Cubes.Count < _currentParty.SlotCount;
		}

		public void AddNotification(string message)
		{
			IconChangeInfo notification = new IconChangeInfo(message);
			Notifications.Dispatch(ref notification);
		}

		public void SendLobbyInvite(string receiverName, string receiverFriendId, object inviter)
		{
			SendLobbyInviteWithPlatformId(receiverFriendId, null, receiverName);
		}

		public void SendLobbyInviteToPlatformUser(string friendId, string hardwareId)
		{
			SendLobbyInviteWithPlatformId(friendId, hardwareId, null);
		}

		/// <summary>
		/// The invite names the receiver and, where known, the receiver's platform friend id and
		/// hardware id.
		/// </summary>
		public void SendLobbyInviteWithPlatformId(string friendId, string hardwareId, string receiver)
		{
			RequestFactory.Create<LobbyInviteRequest, Dictionary<byte, object>>(new Dictionary<byte, object>
			{
				{ (byte)SocialParameterCode.PlatoonTargetPlayerName, receiver },
				{ (byte)WebServicesParameterCode.FriendId, friendId },
				{ (byte)WebServicesParameterCode.HardwareId, hardwareId }
			}).Execute();
		}
	}
}
