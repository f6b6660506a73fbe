using System.Collections.Generic;

namespace Mothership
{
	/// <summary>
	/// The build mode's tool mode: which modes are blocked, which kinds of lock hold the player's
	/// switching, and the current mode. A blocked mode is never switched to.
	/// </summary>
	internal sealed class ToolModeController
	{
		internal enum ToolModeSettings
		{
			Build
		}

		internal enum ToolModeKind
		{
			Tutorial
		}

		readonly HashSet<ToolModeSettings> _blocked = new HashSet<ToolModeSettings>();
		readonly HashSet<ToolModeKind> _locks = new HashSet<ToolModeKind>();
		ToolModeSettings _current;

		internal void BlockToolMode(ToolModeSettings toolMode)
		{
			_blocked.Add(toolMode);
		}

		internal void log(ToolModeSettings toolMode)
		{
			_blocked.Remove(toolMode);
		}

		internal void AddSwitchingLock(ToolModeKind kind)
		{
			_locks.Add(kind);
		}

		internal void RemoveSwitchingLock(ToolModeKind kind)
		{
			_locks.Remove(kind);
		}

		internal void ChangeToolMode(ToolModeSettings toolMode)
		{
			if (!_blocked.Contains(toolMode))
			{
				_current = toolMode;
			}
		}
	}
}
