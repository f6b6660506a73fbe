namespace Simulation
{
    /// <summary>
    /// The owner component of an EMP locator entity.
    /// </summary>
    internal interface IEmpLocatorOwnerComponent
    {
    }
}
