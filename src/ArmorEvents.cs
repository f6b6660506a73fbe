using System;
using System.Collections.Generic;

/// <summary>
/// Tells its observers of changes of the maximum health and barrier health.
/// </summary>
internal sealed class ArmorEvents
{
	readonly List<Action<float, float>> _onMaxHealthChange = new List<Action<float, float>>();

	public void ObserveMaxHealthChange(Action<float, float> handler)
	{
		_onMaxHealthChange.Add(handler);
	}

	public void StopObservingMaxHealthChange(Action<float, float> handler)
	{
		_onMaxHealthChange.Remove(handler);
	}
}
