namespace Simulation.SinglePlayer
{
    /// <summary>
    /// The weapon an AI machine fights with: the item its last weapon order selected.
    /// </summary>
    internal sealed class SelectedWeaponComponent : ISelectedWeaponComponent
    {
        readonly int _machineId;

        public SelectedWeaponComponent(int machineId)
        {
            _machineId = machineId;
        }

        public ItemDescriptor itemDescriptor
        {
            get { return WeaponOrderCommand.GetSelectedItem(_machineId); }
        }
    }
}
