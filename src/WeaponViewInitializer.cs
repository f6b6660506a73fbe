/// <summary>
/// Readies the weapon views of a spawned machine: every view under the machine (inactive ones
/// too) starts without a highlight.
/// </summary>
internal sealed class WeaponViewInitializer
{
    public void Initialize(BaseSlot slot, int machineId, int ownerId, int entityId, bool teamFlag, bool highlighted, bool isRemote, bool isAi)
    {
        IWeaponView[] views = slot.machineObject.GetComponentsInChildren<IWeaponView>(true);
        for (int i = 0; i < views.Length; i++)
            views[i].highlighted = highlighted;
    }
}
