using System.Collections.Generic;

/// <summary>
/// The loading indicator. Each caller shows it under its own key and hides it with the same key;
/// it stays up while any key is still shown.
/// </summary>
internal sealed class ILoadingIndicator
{
    readonly Dictionary<string, bool> _shownKeys = new Dictionary<string, bool>();

    public void ShowIndicator(string key, bool blocking)
    {
        Add(key, blocking);
    }

    public void HideIndicator(string key)
    {
        Remove(key);
    }

    public void Show(string key, bool blocking)
    {
        Add(key, blocking);
    }

    public void Hide(string key)
    {
        Remove(key);
    }

    public void ShowLoading(string key, bool blocking)
    {
        Add(key, blocking);
    }

    public void HideLoading(string key)
    {
        Remove(key);
    }

    public void BlockService(string key, bool blocking)
    {
        Add(key, blocking);
    }

    public void UnblockService(string key)
    {
        Remove(key);
    }

    void Add(string key, bool blocking)
    {
        _shownKeys[key] = blocking;
    }

    void Remove(string key)
    {
        _shownKeys.Remove(key);
    }
}
