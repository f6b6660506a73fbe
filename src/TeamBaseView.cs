using Svelto.ECS;

internal sealed class TeamBaseView : EntityView
{
    public InputState zja;
    public IAnimationHolder zjb;
    public IParticleHost zjc;
}
