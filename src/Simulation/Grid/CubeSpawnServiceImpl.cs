using System.Collections.Generic;

namespace Simulation.Grid
{
	/// <summary>
	/// Holds the notifications it is given. No party is joined through it, so it has no current
	/// party and sends no invites.
	/// </summary>
	internal sealed class CubeSpawnServiceImpl : CubeSpawnService
	{
		readonly List<string> _notifications = new List<string>();
		object _currentParty;

		public object GetCurrentParty()
		{
			return _currentParty;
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
