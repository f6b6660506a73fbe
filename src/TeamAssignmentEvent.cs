/// <summary>
/// A player's team assignment: id, name, display name, whether it is the local player and
/// whether it is on the local player's team.
/// </summary>
internal struct TeamAssignmentEvent
{
	public readonly int playerId;
	public readonly string playerName;
	public readonly string displayName;
	public readonly bool isMe;
	public readonly bool isMyTeam;

	public TeamAssignmentEvent(int playerId, string playerName, string displayName, bool isMe, bool isMyTeam)
	{
		this.playerId = playerId;
		this.playerName = playerName;
		this.displayName = displayName;
		this.isMe = isMe;
		this.isMyTeam = isMyTeam;
	}
}
