namespace Simulation
{
    /// <summary>
    /// The collider settings of one wheel.
    /// </summary>
    internal class WheelColliderData
    {
    }
}
