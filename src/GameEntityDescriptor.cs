/*
 * Declares the entity views that each entity built from this descriptor carries: twenty-seven view
 * builders, covering items, health, weapons, camera, networking and debug. Every instance hands
 * the same static array to the base EntityDescriptor, so editing the list changes all entities
 * built with it.
 */
using Svelto.ECS;

internal sealed class GameEntityDescriptor : EntityDescriptor
{
    /// <summary>
    /// The array is built once for the type. Readonly stops the reference being replaced, but not
    /// its elements.
    /// </summary>
    private static readonly IEntityViewBuilder[] _entityViewBuilders =
    {
        new EntityViewBuilder<ItemView>(),
        new EntityViewBuilder<HealthView2>(),
        new EntityViewBuilder<OwnershipView>(),
        new EntityViewBuilder<PositionView>(),
        new EntityViewBuilder<VisualView>(),
        new EntityViewBuilder<InputView>(),
        new EntityViewBuilder<ColliderView>(),
        new EntityViewBuilder<AudioView>(),
        new EntityViewBuilder<AnimationView>(),
        new EntityViewBuilder<StatsView>(),
        new EntityViewBuilder<TeamView>(),
        new EntityViewBuilder<ScoreView>(),
        new EntityViewBuilder<StateView>(),
        new EntityViewBuilder<SpawnView>(),
        new EntityViewBuilder<TimerView>(),
        new EntityViewBuilder<RadarView>(),
        new EntityViewBuilder<ControlView>(),
        new EntityViewBuilder<WeaponEntityView2>(),
        new EntityViewBuilder<WeaponView>(),
        new EntityViewBuilder<ShieldView>(),
        new EntityViewBuilder<LightView>(),
        new EntityViewBuilder<CameraView>(),
        new EntityViewBuilder<SoundView>(),
        new EntityViewBuilder<NetworkView>(),
        new EntityViewBuilder<LabelView2>(),
        new EntityViewBuilder<MarkerView>(),
        new EntityViewBuilder<DebugView>()
    };

    public GameEntityDescriptor() : base(_entityViewBuilders)
    {
    }
}
