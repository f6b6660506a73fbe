/*
 * Describes a HUD entity through the fixed list of entity-view builders it hands to the base
 * descriptor. Every entity built from this descriptor gets one view of each listed type.
 */
using Svelto.ECS;
using Svelto.Utilities;

internal sealed class HudEntityDescriptor : EntityDescriptor
{
    public HudEntityDescriptor()
        : base(EntityViewBuilders)
    {
    }

    /// <summary>
    /// Static, so every descriptor instance shares a single builder array.
    /// </summary>
    private static readonly IEntityViewBuilder[] EntityViewBuilders = new IEntityViewBuilder[]
    {
      new EntityViewBuilder<ItemView>(),
      new EntityViewBuilder<dln>(),
      new EntityViewBuilder<ach>(),
      new EntityViewBuilder<fty>(),
      new EntityViewBuilder<dzs>(),
      new EntityViewBuilder<anh>(),
      new EntityViewBuilder<acf>(),
      new EntityViewBuilder<byb>(),
      new EntityViewBuilder<MachineItemView>(),
      new EntityViewBuilder<eac>()
    };
}
