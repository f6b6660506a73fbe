using System;
using System.Collections;
using Building;

/// <summary>
/// The garage session: the selected bay and the listeners of its changes.
/// </summary>
internal sealed class EventBus
{
	event Action<BayChangedEvent> _bayChanged = delegate { };
	BayChangedEvent _bay;
	int _bayIndex;

	public void AddBayChangedListener(Action<BayChangedEvent> listener)
	{
		_bayChanged += listener;
	}

	public void RemoveBayChangedListener(Action<BayChangedEvent> listener)
	{
		_bayChanged -= listener;
	}

	/// <summary>
	/// Selects a bay and tells every listener.
	/// </summary>
	internal void SelectBay(int bayIndex, BayChangedEvent bay)
	{
		_bayIndex = bayIndex;
		_bay = bay;
		_bayChanged(bay);
	}

	/// <summary>
	/// The id of the selected bay's robot.
	/// </summary>
	public uint GetSelectedRobotId()
	{
		return _bay.robotId;
	}

	/// <summary>
	/// The index of the selected bay.
	/// </summary>
	public uint GetSelectedBayIndex()
	{
		return (uint)_bayIndex;
	}

	/// <summary>
	/// Tells the listeners the selected bay again, a frame later, so they reload it.
	/// </summary>
	public IEnumerator NotifySelectedBayNextFrame()
	{
		yield return null;
		_bayChanged(_bay);
	}

	/// <summary>
	/// Empties the selected bay: its robot is gone.
	/// </summary>
	public void ClearSelectedBay()
	{
		_bay = default(BayChangedEvent);
	}

	/// <summary>
	/// Tells the listeners the selected bay's state.
	/// </summary>
	public void NotifySelectedBay()
	{
		_bayChanged(_bay);
	}

	/// <summary>
	/// Selects the first bay.
	/// </summary>
	public void SelectFirstBay()
	{
		_bayIndex = 0;
	}
}
