using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The bodies of the machines whose weapons are ticked, by entity id; a machine's ticker is the
/// RemoteMachineTicker on its registered body.
/// </summary>
internal sealed class WeaponTickerService
{
    readonly Dictionary<int, Rigidbody> _bodies = new Dictionary<int, Rigidbody>();

    public void RegisterMachine(int machineId, int entityId, Rigidbody rigidbody)
    {
        _bodies[entityId] = rigidbody;
    }

    public RemoteMachineTicker GetTicker(int entityId)
    {
        return _bodies[entityId].GetComponent<RemoteMachineTicker>();
    }

    public void Unregister(int entityId)
    {
        _bodies.Remove(entityId);
    }
}
