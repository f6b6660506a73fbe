namespace Simulation
{
    /// <summary>
    /// Whether a machine is visible to the others.
    /// </summary>
    public interface IMachineVisibilityComponent
    {
        bool isVisible { get; }
    }
}
