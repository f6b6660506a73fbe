namespace Simulation
{
    /// <summary>
    /// Whether a machine is visible to the others.
    /// </summary>
    internal interface IMachineVisibilityComponent
    {
        bool isVisible { get; }
    }
}
