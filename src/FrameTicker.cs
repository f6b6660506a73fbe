using System;

/// <summary>
/// Keeps the listeners of elapsed time and of state changes, and the two state flags.
/// </summary>
internal sealed class FrameTicker
{
    Action<TimeSpan> _timeElapsedListeners = delegate { };
    Action _stateChangedListeners = delegate { };
    bool _ampn;
    bool _ampp;

    public void AddTimeElapsedListener(Action<TimeSpan> listener)
    {
        _timeElapsedListeners += listener;
    }

    public void RemoveTimeElapsedListener(Action<TimeSpan> listener)
    {
        _timeElapsedListeners -= listener;
    }

    public void AddStateChangedListener(Action listener)
    {
        _stateChangedListeners += listener;
    }

    public void RemoveStateChangedListener(Action listener)
    {
        _stateChangedListeners -= listener;
    }

    public bool ampn()
    {
        return _ampn;
    }

    public bool ampp()
    {
        return _ampp;
    }
}
