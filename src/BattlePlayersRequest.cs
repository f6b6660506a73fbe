using System;
using Svelto.DataStructures;
using Svelto.ServiceLayer;

/// <summary>
/// Answers GetStatsRequest from the battle state the lobby's EnterBattle event stored; fails
/// while no battle has been entered.
/// </summary>
internal sealed class BattlePlayersRequest : GetStatsRequest
{
	readonly ServiceBehaviour _behaviour = new ServiceBehaviour("BattlePlayers", string.Empty, 0);
	IServiceAnswer<ReadOnlyDictionary<string, FriendRecord>> _answer;

	public IServiceRequest SetAnswer(IServiceAnswer<ReadOnlyDictionary<string, FriendRecord>> answer)
	{
		_answer = answer;
		return this;
	}

	public void Execute()
	{
		ReadOnlyDictionary<string, FriendRecord> players = BattleStateStore.players;
		if (players == null)
		{
			if (_answer != null && _answer.failed != null)
				_behaviour.Failed(new Exception("no battle entered"), _answer, true);
			return;
		}

		if (_answer != null && _answer.succeed != null)
			_answer.succeed(players);
	}
}
