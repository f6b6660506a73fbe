using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The time each cooldown was started, by key.
/// </summary>
internal sealed class CooldownService
{
    readonly Dictionary<int, float> _startTimes = new Dictionary<int, float>();

    public void StartCooldown(int key)
    {
        _startTimes[key] = Time.time;
    }
}
