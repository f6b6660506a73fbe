using System.Collections.Generic;
using Simulation.Hardware.Weapons;
using UnityEngine;

/// <summary>
/// The rigidbody that anchors each target, by target type and id. Registering an id again
/// replaces its body; asking for an id that was never registered throws KeyNotFoundException.
/// </summary>
internal sealed class TargetAnchors
{
    readonly Dictionary<TargetType, Dictionary<int, Rigidbody>> _bodies = new Dictionary<TargetType, Dictionary<int, Rigidbody>>();

    public void Register(TargetType targetType, int id, Rigidbody body)
    {
        Dictionary<int, Rigidbody> bodies;
        if (!_bodies.TryGetValue(targetType, out bodies))
        {
            bodies = new Dictionary<int, Rigidbody>();
            _bodies[targetType] = bodies;
        }

        bodies[id] = body;
    }

    public Rigidbody GetRigidbody(TargetType targetType, int id)
    {
        Dictionary<int, Rigidbody> bodies;
        if (!_bodies.TryGetValue(targetType, out bodies) || !bodies.ContainsKey(id))
            throw new KeyNotFoundException("no " + targetType + " target " + id + " is anchored");

        return bodies[id];
    }
}
