using Svelto.Command;
using UnityEngine;

/// <summary>
/// Keeps a machine driven from the network at its last known position: the one it was spawned at.
/// </summary>
internal sealed class RemoteMachineUpdater
{
    readonly Rigidbody _rigidbody;
    readonly Vector3 _position;

    public RemoteMachineUpdater(int machineId, RemoteMachineTicker ticker, Rigidbody rigidbody, WeaponRaycast raycast, ICommandFactory commandFactory, Vector3 position)
    {
        _rigidbody = rigidbody;
        _position = position;
    }

    public void Tick()
    {
        _rigidbody.MovePosition(_position);
    }
}
