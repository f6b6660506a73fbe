/// <summary>
/// Svelto.ECS assigns these fields from the entity's implementors at build time.
/// </summary>
internal sealed class AudioEntityView : Svelto.ECS.EntityView
{
    public IParticleEmitter View;
    public HoverProbe Audio;
}
