namespace Simulation
{
    /// <summary>
    /// The kind of a map ping.
    /// </summary>
    internal enum PingType
    {
    }
}
