using System;
using System.Collections.Generic;

/// <summary>
/// Holds the listeners to changes of a game mode's availability; nothing in the game reports such a change.
/// </summary>
internal sealed class GameModeEventSource
{
	readonly List<Action<GameModeType>> _listeners = new List<Action<GameModeType>>();

	internal void AddListener(Action<GameModeType> listener)
	{
		_listeners.Add(listener);
	}
}
