/// <summary>
/// Base of the player's stored settings.
/// </summary>
internal abstract class SettingsBase
{
}
