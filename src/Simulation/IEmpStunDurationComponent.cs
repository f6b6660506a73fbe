namespace Simulation
{
    /// <summary>
    /// The stun duration component of an EMP weapon entity.
    /// </summary>
    internal interface IEmpStunDurationComponent
    {
    }
}
