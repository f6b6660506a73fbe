namespace Simulation
{
    /// <summary>
    /// The stun activation component of an EMP weapon entity.
    /// </summary>
    internal interface IEmpStunActivationComponent
    {
    }
}
