namespace Simulation
{
    /// <summary>
    /// The range component of an EMP locator entity.
    /// </summary>
    internal interface IEmpLocatorRangeComponent
    {
    }
}
