using System.Collections.Generic;
using Building;
using Svelto.Observer;

/// <summary>
/// Observer of the garage session's bay changes: each change is passed on to the actions added.
/// </summary>
internal sealed class BayChangedObserver
{
	readonly List<ObserverAction<BayChangedEvent>> _actions = new List<ObserverAction<BayChangedEvent>>();

	public BayChangedObserver(EventBus session)
	{
		session.AddBayChangedListener(OnBayChanged);
	}

	public void AddAction(ObserverAction<BayChangedEvent> action)
	{
		_actions.Add(action);
	}

	public void RemoveAction(ObserverAction<BayChangedEvent> action)
	{
		_actions.Remove(action);
	}

	void OnBayChanged(BayChangedEvent bayChanged)
	{
		ObserverAction<BayChangedEvent>[] actions = _actions.ToArray();
		for (int i = 0; i < actions.Length; i++)
		{
			actions[i](ref bayChanged);
		}
	}
}
