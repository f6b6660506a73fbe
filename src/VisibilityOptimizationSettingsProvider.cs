using Simulation.RenderingLimits;

/// <summary>
/// The visibility settings shared by the machines' optimisation toggles.
/// </summary>
internal sealed class VisibilityOptimizationSettingsProvider
{
    readonly OptimizationsOnVisibilitySettings _optimizationSettings = new OptimizationsOnVisibilitySettings();

    public OptimizationsOnVisibilitySettings OptimizationSettings
    {
        get { return _optimizationSettings; }
    }
}
