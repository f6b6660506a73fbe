namespace Simulation
{
    /// <summary>
    /// One suspension point of a track.
    /// </summary>
    internal class TrackSuspensionItem
    {
    }
}
