using Svelto.ECS;

/// <summary>
/// A weapon as its stats engine sees it: its item, its rotation and its lock settings.
/// </summary>
internal sealed class WeaponEntityView : EntityView
{
    public IItemDescriptorComponent itemComponent;
    public IRotationState rotationComponent;
    public ILockSettings lockComponent;
}
