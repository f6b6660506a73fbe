/// <summary>
/// Whether a machine is dead.
/// </summary>
internal interface IMachineDeadComponent
{
    bool IsDead { get; }
}
