/// <summary>
/// Entity view that gathers the EMP stun activation and duration components with the locator's
/// owner, range and transform components.
/// </summary>
internal sealed class RemoteWeaponAudioView : Svelto.ECS.EntityView
{
    public Simulation.IEmpStunActivationComponent stunActivation;
    public Simulation.IEmpLocatorOwnerComponent locatorOwner;
    public Simulation.IEmpLocatorRangeComponent locatorRange;
    public Simulation.IEmpLocatorTransformComponent locatorTransform;
    public Simulation.IEmpStunDurationComponent stunDuration;
}
