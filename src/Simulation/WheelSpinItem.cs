namespace Simulation
{
    /// <summary>
    /// A wheel part that spins as the wheel turns.
    /// </summary>
    internal class WheelSpinItem
    {
    }
}
