using System;
using System.Collections.Generic;

namespace Services.Gui
{
	/// <summary>
	/// Asks for the shown robot to be rebuilt: every listener rebuilds its part (nothing in the game
	/// adds a listener).
	/// </summary>
	internal sealed class RobotRebuildService
	{
		readonly List<Action> _listeners = new List<Action>();

		internal void RequestRebuild()
		{
			for (int i = 0; i < _listeners.Count; i++)
			{
				_listeners[i]();
			}
		}
	}
}
