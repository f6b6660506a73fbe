/*
 * A weapon as hit handling sees it: its item data and state, its hit dispatchers, and impact
 * effects for six kinds of hit.
 */
using Svelto.ECS;

internal sealed class HitEntityView : EntityView
{
    public IItemDescriptorComponent weaponData;
    public IEntityStateComponent entityStateComponent;
    public HitDispatchers hitEffects;
    public IImpactEffectComponent enemyImpact;
    public IImpactEffectComponent selfImpact;
    public IImpactEffectComponent protoniumImpact;
    public IImpactEffectComponent equalizerImpact;
    public IImpactEffectComponent fusionShieldImpact;
    public IImpactEffectComponent secondaryImpact;
}
