using System.Collections.Generic;

/// <summary>
/// One player's row of the battle stats: who it is, its flags, friend and invite state, and the
/// stats with whether each is final (locked).
/// </summary>
internal sealed class PlayerRow
{
	public string PlayerName;
	public string DisplayName;
	public int Flags;
	public int PlayerId;
	public bool IsFriend;
	public bool InviteSent;
	public readonly Dictionary<InGameStatId, uint> Stats = new Dictionary<InGameStatId, uint>();
	public readonly Dictionary<InGameStatId, bool> StatLocked = new Dictionary<InGameStatId, bool>();
}
