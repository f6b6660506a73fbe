/// <summary>
/// Entity descriptor that builds an ItemView and a PlayerWeaponStatsView for each entity, from one
/// static builder array shared across instances.
/// </summary>
internal sealed class WeaponEntityDescriptor : Svelto.ECS.EntityDescriptor
{
    private static readonly Svelto.ECS.IEntityViewBuilder[] entityViewBuilders = new Svelto.ECS.IEntityViewBuilder[]
    {
        new Svelto.ECS.EntityViewBuilder<ItemView>(),
        new Svelto.ECS.EntityViewBuilder<PlayerWeaponStatsView>()
    };

    public WeaponEntityDescriptor() : base(entityViewBuilders)
    {
    }
}
