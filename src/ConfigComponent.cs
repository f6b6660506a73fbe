/// <summary>
/// An entity's network configuration component; the game names the type only and reads nothing from it.
/// </summary>
internal sealed class ConfigComponent
{
}
