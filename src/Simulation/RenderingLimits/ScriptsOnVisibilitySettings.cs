/*
 * A settings type passed into ToggleScriptsOnVisibility; it declares no members.
 */
namespace Simulation.RenderingLimits
{
    internal sealed class ScriptsOnVisibilitySettings
    {
    }
}
