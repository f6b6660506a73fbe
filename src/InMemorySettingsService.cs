/// <summary>
/// Keeps the settings it is given.
/// </summary>
internal sealed class InMemorySettingsService : ISettingsService
{
    bool _mouseVisible;

    public void IsMouseVisible(bool visible)
    {
        _mouseVisible = visible;
    }
}
