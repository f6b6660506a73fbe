/*
 * Entity view with a machine's selectable preview, weapon pivot and weapon rest rotation
 * components.
 */
using Svelto.ECS;

internal sealed class AnimationView : EntityView
{
    public ISelectableComponent machinePreviewComponent;
    public IWeaponPivotComponent weaponSlotsController;
    public IWeaponRestRotationComponent weaponRestRotations;
}
