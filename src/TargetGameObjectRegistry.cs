using System.Collections.Generic;
using Simulation.Hardware.Weapons;
using UnityEngine;

/// <summary>
/// The root game object of each target, by target type and id, and the way back from a root object
/// to its id. An object that was never registered for the type has no id and throws
/// KeyNotFoundException.
/// </summary>
internal sealed class TargetGameObjectRegistry
{
    readonly Dictionary<TargetType, Dictionary<GameObject, int>> _ids = new Dictionary<TargetType, Dictionary<GameObject, int>>();

    public void Register(TargetType targetType, int id, GameObject root)
    {
        Dictionary<GameObject, int> ids;
        if (!_ids.TryGetValue(targetType, out ids))
        {
            ids = new Dictionary<GameObject, int>();
            _ids[targetType] = ids;
        }

        ids[root] = id;
    }

    public int GetId(TargetType targetType, GameObject root)
    {
        Dictionary<GameObject, int> ids;
        if (root == null || !_ids.TryGetValue(targetType, out ids) || !ids.ContainsKey(root))
            throw new KeyNotFoundException("the object is no registered " + targetType + " target");

        return ids[root];
    }
}
