using Svelto.Observer;
using Svelto.Observer.InterNamespace;

/// <summary>
/// Observer of the health changes the client shows on the battle arena widget.
/// </summary>
internal sealed class BattleArenaHealthObserver : Observer<IndexedHealthChange, IndexedHealthChange>
{
	public BattleArenaHealthObserver(Observable<IndexedHealthChange> observable) : base(observable)
	{
	}

	protected override IndexedHealthChange TypeMap(ref IndexedHealthChange dispatchNotification)
	{
		return dispatchNotification;
	}
}
