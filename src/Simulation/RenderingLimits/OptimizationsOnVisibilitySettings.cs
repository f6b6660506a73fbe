/*
 * A settings type passed into ToggleOptimizationsOnVisibility; it declares no members.
 */
namespace Simulation.RenderingLimits
{
    internal sealed class OptimizationsOnVisibilitySettings
    {
    }
}
