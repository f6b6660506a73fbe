namespace Simulation
{
    /// <summary>
    /// The transform component of an EMP locator entity.
    /// </summary>
    internal interface IEmpLocatorTransformComponent
    {
    }
}
