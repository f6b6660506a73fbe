/*
 * Keeps caller-added handler lists for health, ammo and level changes, along with the last
 * coordinates set.
 */
using System;
using System.Collections.Generic;

namespace Simulation.Player
{
	internal sealed class PlayerContextImpl : PlayerContext
	{
		readonly List<Action<int>> _onHealthChanged = new List<Action<int>>();
		readonly List<Action<int>> _onAmmoChanged = new List<Action<int>>();
		/// <summary>
		/// Level handlers take two ints; the other handlers take one.
		/// </summary>
		readonly List<Action<int, int>> _onLevelChanged = new List<Action<int, int>>();
		int _x;
		int _y;

		public void AddOnHealthChanged(Action<int> handler)
		{
			// A handler added twice is kept twice; Remove takes out only its first entry, and
			// removing a handler that was never added does nothing.
			_onHealthChanged.Add(handler);
		}

		public void RemoveOnHealthChanged(Action<int> handler)
		{
			_onHealthChanged.Remove(handler);
		}

		public void AddOnAmmoChanged(Action<int> handler)
		{
			_onAmmoChanged.Add(handler);
		}

		public void RemoveOnAmmoChanged(Action<int> handler)
		{
			_onAmmoChanged.Remove(handler);
		}

		public void AddOnLevelChanged(Action<int, int> handler)
		{
			_onLevelChanged.Add(handler);
		}

		public void RemoveOnLevelChanged(Action<int, int> handler)
		{
			_onLevelChanged.Remove(handler);
		}

		public void SetCoordinates(int x, int y)
		{
			_x = x;
			_y = y;
		}
	}
}
