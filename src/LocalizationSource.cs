using System;

/// <summary>
/// Tells its listeners when the language changes.
/// </summary>
internal sealed class LocalizationSource
{
    public event Action onLanguageChanged = delegate { };
}
