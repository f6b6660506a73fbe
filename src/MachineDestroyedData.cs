/// <summary>
/// The machine that was destroyed.
/// </summary>
internal struct MachineDestroyedData
{
    public int machineId;
}
