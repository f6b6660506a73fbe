namespace Services.Simulation
{
    /// <summary>
    /// The weapon order an AI machine follows in the simulation.
    /// </summary>
    internal class WeaponOrderSimulation : WeaponOrder
    {
    }
}
