namespace Simulation.Hardware.Cosmetic.Balloon
{
    /// <summary>
    /// The balloon cosmetic's component, held by BalloonEntityView.
    /// </summary>
    internal interface IBalloonComponent
    {
    }
}
