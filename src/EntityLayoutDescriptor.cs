/*
 * Describes an entity built with item, control, weapon and target views; the four builders live in
 * one static array shared by every instance.
 */
using Svelto.ECS;

internal sealed class EntityLayoutDescriptor : EntityDescriptor
{
    private static readonly Svelto.ECS.IEntityViewBuilder[] EntityViewBuilders = new Svelto.ECS.IEntityViewBuilder[]
    {
        new EntityViewBuilder<ItemView>(),
        new EntityViewBuilder<ControlView2>(),
        new EntityViewBuilder<WeaponEntityView3>(),
        new EntityViewBuilder<TargetView>()
    };

    public EntityLayoutDescriptor() : base(EntityLayoutDescriptor.EntityViewBuilders)
    {
    }
}
