using System.Collections.Generic;

/// <summary>
/// The remote machine updaters, by machine id.
/// </summary>
internal sealed class MachineTickerRegistry
{
    readonly Dictionary<int, RemoteMachineUpdater> _updaters = new Dictionary<int, RemoteMachineUpdater>();

    public void Register(int machineId, RemoteMachineUpdater updater)
    {
        _updaters[machineId] = updater;
    }

    public void Unregister(int machineId)
    {
        _updaters.Remove(machineId);
    }
}
