/// <summary>
/// The party and lobby-invite side of the social chat commands.
/// </summary>
internal interface CubeSpawnService
{
	object GetCurrentParty();
	bool IsPartyReady();
	void AddNotification(string message);
	void SendLobbyInvite(string receiverName, string receiverFriendId, object inviter);
	void SendLobbyInviteToPlatformUser(string friendId, string hardwareId);
	void SendLobbyInviteWithPlatformId(string friendId, string hardwareId, string receiver);
}
