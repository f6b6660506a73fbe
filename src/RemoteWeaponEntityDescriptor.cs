/// <summary>
/// Entity descriptor that gives its entities render, audio and target views for a remote weapon,
/// built from one static builder array shared by all instances.
/// </summary>
internal sealed class RemoteWeaponEntityDescriptor : Svelto.ECS.EntityDescriptor
{
    private static readonly Svelto.ECS.IEntityViewBuilder[] entityViewBuilders = new Svelto.ECS.IEntityViewBuilder[]
    {
        new Svelto.ECS.EntityViewBuilder<RemoteWeaponRenderView>(),
        new Svelto.ECS.EntityViewBuilder<RemoteWeaponAudioView>(),
        new Svelto.ECS.EntityViewBuilder<RemoteWeaponTargetView>()
    };

    public RemoteWeaponEntityDescriptor() : base(entityViewBuilders)
    {
    }
}
