/// <summary>
/// A settings service that is told whether the mouse should show.
/// </summary>
internal interface ISettingsService
{
    void IsMouseVisible(bool visible);
}
