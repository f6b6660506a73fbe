/// <summary>
/// The machine an item belongs to, and whether the AI owns it.
/// </summary>
internal interface IItemOwnerComponent
{
    bool IsOwnedByAi();
    int GetOwnerMachineId();
}
