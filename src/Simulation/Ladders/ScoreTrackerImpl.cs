/*
 * Keeps the status-changed handlers, each taking an int and a bool, that callers add and remove;
 * duplicates are kept, and Remove drops only the first match.
 */
using System;
using System.Collections.Generic;

namespace Simulation.Ladders
{
	internal sealed class ScoreTrackerImpl : ScoreTracker
	{
		readonly List<Action<int, bool>> _onStatusChanged = new List<Action<int, bool>>();

		public void AddOnStatusChanged(Action<int, bool> handler)
		{
			_onStatusChanged.Add(handler);
		}

		public void RemoveOnStatusChanged(Action<int, bool> handler)
		{
			_onStatusChanged.Remove(handler);
		}
	}
}
