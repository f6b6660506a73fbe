/*
 * Observer subscribed to the team buff observable given at construction.
 */
using Svelto.Observer;

sealed class TeamBuffObserver : Observer
{
    public TeamBuffObserver(TeamBuffObservable msg) : base(msg)
    {
    }
}
