using Svelto.Observer;

/// <summary>
/// Tells its TeamBuffObservers that the team buffs changed.
/// </summary>
internal class TeamBuffObservable : Observable
{
}
