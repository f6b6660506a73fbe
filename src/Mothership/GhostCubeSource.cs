using System;
using System.Collections.Generic;

namespace Mothership
{
	/// <summary>
	/// Hands out the ghost cube once it exists: a listener added before then is called when it is
	/// set, a listener added after at once.
	/// </summary>
	internal sealed class GhostCubeSource
	{
		readonly List<Action<GhostCube>> _listeners = new List<Action<GhostCube>>();
		GhostCube _ghostCube;

		internal void AddGhostCubeListener(Action<GhostCube> onInitialised)
		{
			if (_ghostCube != null)
			{
				onInitialised(_ghostCube);
				return;
			}
			_listeners.Add(onInitialised);
		}

		internal void SetGhostCube(GhostCube ghostCube)
		{
			_ghostCube = ghostCube;
			for (int i = 0; i < _listeners.Count; i++)
			{
				_listeners[i](ghostCube);
			}
			_listeners.Clear();
		}
	}
}
