using System;
using Svelto.Context;
using UnityEngine;

/// <summary>
/// Tells listeners when the framework is ready, and keeps the time it became ready. A listener
/// added after that moment waits for the next initialization.
/// </summary>
internal sealed class IFrameworkLifecycle : IWaitForFrameworkInitialization
{
    Action _onFrameworkReady;
    float _frameworkReadyTime;

    public void AddFrameworkReadyListener(Action listener)
    {
        _onFrameworkReady += listener;
    }

    public void RemoveFrameworkReadyListener(Action listener)
    {
        _onFrameworkReady -= listener;
    }

    public void RegisterListener(Action listener)
    {
        AddFrameworkReadyListener(listener);
    }

    public void UnregisterListener(Action listener)
    {
        RemoveFrameworkReadyListener(listener);
    }

    /// <summary>
    /// The real time at which the framework became ready; 0 until then.
    /// </summary>
    public float GetFrameworkReadyTime()
    {
        return _frameworkReadyTime;
    }

    public void OnFrameworkInitialized()
    {
        _frameworkReadyTime = Time.realtimeSinceStartup;
        if (_onFrameworkReady != null)
            _onFrameworkReady();
    }
}
