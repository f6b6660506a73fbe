/// <summary>
/// Separate read-write power state and visual state flags.
/// </summary>
interface ShieldPowerState
{
    bool powerState
    {
        get;
        set;
    }

    bool visualState
    {
        get;
        set;
    }
}
