/*
 * A Svelto engine wired with machine events, an observable of ftw values, an environment set and a
 * collider set, and it stores all four readonly at construction, while its framework-destruction
 * callback has an empty body.
 */
using Svelto.Context;
using Svelto.ECS;
using Svelto.Observer;

internal sealed class eay : IEngine, IWaitForFrameworkDestruction
{
    readonly MachineEvents _machineEvents;
    readonly Observable<ftw> _machineObservable;
    readonly EnvironmentSet _environmentSet;
    readonly ColliderSet _colliderSet;

    public eay(MachineEvents machineEvents, Observable<ftw> machineObservable, EnvironmentSet environmentSet, ColliderSet colliderSet)
    {
        _machineEvents = machineEvents;
        _machineObservable = machineObservable;
        _environmentSet = environmentSet;
        _colliderSet = colliderSet;
    }

    public void OnFrameworkDestroyed()
    {
    }
}
