/*
 * Entity view of a team base: its label, beam animation and penalty particles.
 */
using Svelto.ECS;

internal sealed class TeamBaseView : EntityView
{
    public InputState labelComponent;
    public IAnimationHolder beamAnimationComponent;
    public IParticleHost penaltyParticleComponent;
}
