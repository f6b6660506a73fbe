/*
 * Observes weapon roster changes from the observable given at construction.
 */
using Svelto.Observer.IntraNamespace;

internal sealed class InventoryObserver : Observer<WeaponRoster>
{
	public InventoryObserver(WeaponRosterObservable observable) : base(observable)
	{
	}
}
