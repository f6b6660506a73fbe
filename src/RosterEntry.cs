/// <summary>
/// One stat of a machine's roster: which stat it is and its value.
/// </summary>
internal sealed class RosterEntry
{
    readonly InGameStatId _statId;
    readonly uint _value;

    public RosterEntry(InGameStatId statId, uint value)
    {
        _statId = statId;
        _value = value;
    }

    /// <summary>
    /// Which stat this is.
    /// </summary>
    public InGameStatId GetStatId()
    {
        return _statId;
    }

    /// <summary>
    /// The stat's value.
    /// </summary>
    public uint GetValue()
    {
        return _value;
    }
}
