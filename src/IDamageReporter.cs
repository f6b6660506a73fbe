using System;
using System.Collections.Generic;

using Simulation.Hardware.Weapons;

/// <summary>
/// Reports damage and capture progress to its listeners, and knows for which targets the power
/// relic is active and how much damage each may still take.
/// </summary>
internal sealed class IDamageReporter
{
    internal struct DamageInfo
    {
        public int playerId;
        public int amount;
    }

    readonly HashSet<KeyValuePair<TargetType, int>> _powerRelicActive = new HashSet<KeyValuePair<TargetType, int>>();
    readonly Dictionary<KeyValuePair<TargetType, int>, float> _maxDamageToTake = new Dictionary<KeyValuePair<TargetType, int>, float>();
    Action<DamageInfo> _damageListeners = delegate { };
    Action<TargetType, int, float, float> _captureProgressListeners = delegate { };

    public bool isPowerRelicActiveFor(TargetType targetType, int id)
    {
        return _powerRelicActive.Contains(new KeyValuePair<TargetType, int>(targetType, id));
    }

    public float GetMaxFromPlayerType(TargetType targetType, int id)
    {
        float max;
        _maxDamageToTake.TryGetValue(new KeyValuePair<TargetType, int>(targetType, id), out max);
        return max;
    }

    /// <summary>
    /// The game server's report of a machine's damage: its player is told the change (negative
    /// for damage), and the machine's remaining damage and power relic are kept.
    /// </summary>
    public void ReportDamage(int playerId, int machineId, int amount, float maxDamageToTake, bool powerRelicActive)
    {
        KeyValuePair<TargetType, int> key = new KeyValuePair<TargetType, int>(TargetType.Player, machineId);
        _maxDamageToTake[key] = maxDamageToTake;
        if (powerRelicActive)
            _powerRelicActive.Add(key);
        else
            _powerRelicActive.Remove(key);
        _damageListeners(new DamageInfo { playerId = playerId, amount = amount });
    }

    public void ReportCaptureProgress(TargetType targetType, int teamIndex, float capturedAmount, float normalisedCaptureProgress)
    {
        _captureProgressListeners(targetType, teamIndex, capturedAmount, normalisedCaptureProgress);
    }

    public void RegisterDamageListener(Action<DamageInfo> listener)
    {
        _damageListeners += listener;
    }

    public void UnregisterDamageListener(Action<DamageInfo> listener)
    {
        _damageListeners -= listener;
    }

    public void RegisterCaptureProgressListener(Action<TargetType, int, float, float> listener)
    {
        _captureProgressListeners += listener;
    }

    public void UnregisterCaptureProgressListener(Action<TargetType, int, float, float> listener)
    {
        _captureProgressListeners -= listener;
    }
}
