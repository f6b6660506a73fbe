using System;

/// <summary>
/// Keeps the handler asked whether quitting is allowed.
/// </summary>
internal sealed class IPauseGate
{
    Func<bool> _quitRequestHandler;

    public void SetQuitRequestHandler(Func<bool> handler)
    {
        _quitRequestHandler = handler;
    }

    /// <summary>
    /// Asks the handler whether quitting may go ahead now; with no handler it may.
    /// </summary>
    public bool IsQuitAllowed()
    {
        return _quitRequestHandler == null || _quitRequestHandler();
    }

    public void ClearQuitRequestHandler(Func<bool> handler)
    {
        if (_quitRequestHandler == handler)
            _quitRequestHandler = null;
    }
}
