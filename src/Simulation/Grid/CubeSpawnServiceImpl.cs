using System.Collections.Generic;

namespace Simulation.Grid
{
	/// <summary>
	/// Holds the notifications it is given and the party joined through it; it sends no invites.
	/// </summary>
	internal sealed class CubeSpawnServiceImpl : CubeSpawnService, IPartyController
	{
		readonly List<string> _notifications = new List<string>();
		object _currentParty;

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

		public bool IsPartyReady()
		{
			return _currentParty != null;
		}

		public void AddNotification(string message)
		{
			_notifications.Add(message);
		}

		public void SendLobbyInvite(string receiverName, string receiverFriendId, object inviter)
		{
		}

		public void SendLobbyInviteToPlatformUser(string friendId, string hardwareId)
		{
		}

		public void SendLobbyInviteWithPlatformId(string friendId, string hardwareId, string receiver)
		{
		}
	}
}
