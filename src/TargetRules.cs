using System.Collections.Generic;
using Simulation.Hardware.Weapons;

/// <summary>
/// Which targets can be attacked at the moment, by target type and id.
/// </summary>
internal sealed class TargetRules
{
	readonly Dictionary<TargetType, HashSet<int>> _attackable = new Dictionary<TargetType, HashSet<int>>();

	internal void SetAttackable(TargetType type, int id, bool attackable)
	{
		HashSet<int> ids;
		if (!_attackable.TryGetValue(type, out ids))
		{
			ids = new HashSet<int>();
			_attackable.Add(type, ids);
		}
		if (attackable)
		{
			ids.Add(id);
		}
		else
		{
			ids.Remove(id);
		}
	}

	internal bool CanBeAttacked(TargetType type, int id)
	{
		HashSet<int> ids;
		return _attackable.TryGetValue(type, out ids) && ids.Contains(id);
	}
}
