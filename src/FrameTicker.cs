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

    public void amph(Action<TimeSpan> listener)
    {
        _timeElapsedListeners += listener;
    }

    public void ampi(Action<TimeSpan> listener)
    {
        _timeElapsedListeners -= listener;
    }

    public void ampj(Action listener)
    {
        _stateChangedListeners += listener;
    }

    public void ampk(Action listener)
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
