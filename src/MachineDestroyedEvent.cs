/// <summary>
/// The machine that was destroyed.
/// </summary>
internal struct MachineDestroyedEvent
{
    public int targetMachineId;
}
