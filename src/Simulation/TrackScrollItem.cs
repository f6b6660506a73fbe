namespace Simulation
{
    /// <summary>
    /// A track whose texture scrolls as it turns.
    /// </summary>
    internal class TrackScrollItem
    {
    }
}
