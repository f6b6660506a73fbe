using System;

/// <summary>
/// Keeps the handler asked whether quitting is allowed.
/// </summary>
internal sealed class IPauseGate
{
    Func<bool> _quitRequestHandler;

    public void awve(Func<bool> handler)
    {
        _quitRequestHandler = handler;
    }

    public void awvf(Func<bool> handler)
    {
        if (_quitRequestHandler == handler)
            _quitRequestHandler = null;
    }
}
