/// <summary>
/// The local player's profile in the battle: the player's id.
/// </summary>
internal sealed class PlayerProfile
{
	int _playerId;

	internal void SetCurrent(int playerId)
	{
		_playerId = playerId;
	}

	internal int GetCurrent()
	{
		return _playerId;
	}
}
