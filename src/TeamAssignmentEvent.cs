/// <summary>
/// A player's team assignment: id, name, display name, whether it is the local player and
/// whether it is on the local player's team.
/// </summary>
internal struct TeamAssignmentEvent
{
	public readonly int apff;
	public readonly string apfg;
	public readonly string apfh;
	public readonly bool apfi;
	public readonly bool apfj;

	public TeamAssignmentEvent(int playerId, string playerName, string displayName, bool isMe, bool isMyTeam)
	{
		apff = playerId;
		apfg = playerName;
		apfh = displayName;
		apfi = isMe;
		apfj = isMyTeam;
	}
}
