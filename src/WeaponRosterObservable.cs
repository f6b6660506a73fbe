using Svelto.Observer;

/// <summary>
/// Tells its observers when the weapon roster changes.
/// </summary>
internal sealed class WeaponRosterObservable : Observable<WeaponRoster>
{
}
