using System.Collections.Generic;

/// <summary>
/// The per-player statistics of the match, keyed by player id; null until any are recorded.
/// </summary>
internal sealed class IStatEvents
{
    Dictionary<int, int> _stats;

    public Dictionary<int, int> GetStats()
    {
        return _stats;
    }
}
