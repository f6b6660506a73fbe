/// <summary>
/// Pairs a machine id with its list of roster entries, set once in the constructor through private
/// setters and read through getters. GetEntries returns the stored list itself, so callers that
/// modify it change the roster's contents.
/// </summary>
internal sealed class WeaponRoster
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int machineId;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private System.Collections.Generic.List<RosterEntry> entries;

    public WeaponRoster(int machineId, System.Collections.Generic.List<RosterEntry> entries)
    {
        SetMachineId(machineId);
        SetEntries(entries);
    }

    public int GetMachineId()
    {
        return machineId;
    }

    private void SetMachineId(int value)
    {
        machineId = value;
    }

    public System.Collections.Generic.List<RosterEntry> GetEntries()
    {
        return entries;
    }

    private void SetEntries(System.Collections.Generic.List<RosterEntry> value)
    {
        entries = value;
    }
}
