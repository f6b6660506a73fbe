namespace Simulation.SinglePlayer
{
    /// <summary>
    /// The weapon an AI agent currently fights with.
    /// </summary>
    internal interface ISelectedWeaponComponent
    {
        ItemDescriptor itemDescriptor { get; }
    }
}
