/*
 * Observable that dispatches TeamSpottingState values to the observers built on it.
 */
using Svelto.Observer;

internal sealed class TeamSpottingStateObservable : Observable<TeamSpottingState>
{
}
