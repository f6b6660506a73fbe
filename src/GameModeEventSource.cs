using System;
using System.Collections.Generic;

/// <summary>
/// Tells its listeners when the availability of a game mode changes.
/// </summary>
internal sealed class GameModeEventSource
{
	readonly List<Action<GameModeType>> _listeners = new List<Action<GameModeType>>();

	internal void aykf(Action<GameModeType> listener)
	{
		_listeners.Add(listener);
	}

	internal void Dispatch(GameModeType mode)
	{
		for (int i = 0; i < _listeners.Count; i++)
		{
			_listeners[i](mode);
		}
	}
}
