/// <summary>
/// The state of the current battle: whether it is running, how it ended for the local player and
/// why it ended.
/// </summary>
internal sealed class BattleInfoService
{
	bool _inBattle;
	GameStateResult _result;
	GameEndReason _endReason;

	public void SetInBattle(bool inBattle)
	{
		_inBattle = inBattle;
		if (inBattle)
			_result = GameStateResult.None;
	}

	public bool IsBattleOver()
	{
		return _inBattle == false;
	}

	public GameStateResult GetResult()
	{
		return _result;
	}

	public GameEndReason GetEndReason()
	{
		return _endReason;
	}
}
