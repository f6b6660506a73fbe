using System;

/// <summary>
/// Keeps the listeners of the game-done state and of the default lighting state.
/// </summary>
internal sealed class FrameworkEventBus
{
    Action<bool> _gameDoneListeners = delegate { };
    Action<bool> _lightingStateListeners = delegate { };

    public void RegisterToGameDoneChange(Action<bool> listener)
    {
        _gameDoneListeners += listener;
    }

    public void UnregisterFromGameDoneChange(Action<bool> listener)
    {
        _gameDoneListeners -= listener;
    }

    public void RegisterToDefaultLightingStateChange(Action<bool> listener)
    {
        _lightingStateListeners += listener;
    }
}
