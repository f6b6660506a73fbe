using System;
using Svelto.ECS;

/// <summary>
/// Keeps the listeners of hit-state changes.
/// </summary>
internal sealed class cuy : IEngine
{
    Action<aqh, float> _hitStateListeners = delegate { };

    public void afao(Action<aqh, float> listener)
    {
        _hitStateListeners += listener;
    }

    public void afap(Action<aqh, float> listener)
    {
        _hitStateListeners -= listener;
    }
}
