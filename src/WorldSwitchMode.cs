/// <summary>
/// Target world when switching: build, garage, or multiplayer or single-player simulation.
/// </summary>
public enum WorldSwitchMode {
    BuildMode,
    GarageMode,
    SimulationMP,
    SimulationSP,
};
