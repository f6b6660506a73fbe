using System;

/// <summary>
/// Tells its listeners when a countdown starts, with the seconds it runs for.
/// </summary>
internal sealed class IMessageHandler
{
    Action<float> _countdownListeners = delegate { };

    public void RegisterCountdownListener(Action<float> listener)
    {
        _countdownListeners += listener;
    }

    public void UnregisterCountdownListener(Action<float> listener)
    {
        _countdownListeners -= listener;
    }

    /// <summary>
    /// A countdown of the given seconds started.
    /// </summary>
    public void NotifyCountdownStarted(float seconds)
    {
        _countdownListeners(seconds);
    }
}
