/*
 * Collects listeners of an aim hit state paired with a float value.
 */
using System;
using Svelto.ECS;

/// <summary>
/// Keeps the listeners of hit-state changes.
/// </summary>
internal sealed class HitStateListenerEngine : IEngine
{
    /// <summary>
    /// Starts as an empty delegate, so it can be invoked without a null check even after every
    /// added listener is removed.
    /// </summary>
    Action<AimHitState, float> _hitStateListeners = delegate { };

    public void RegisterHitStateListener(Action<AimHitState, float> listener)
    {
        _hitStateListeners += listener;
    }

    public void UnregisterHitStateListener(Action<AimHitState, float> listener)
    {
        _hitStateListeners -= listener;
    }
}
