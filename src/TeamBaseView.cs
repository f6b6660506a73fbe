using Svelto.ECS;

internal sealed class TeamBaseView : EntityView
{
    public ILabelComponent zja;
    public IAnimationComponent zjb;
    public IParticleHost zjc;
}
