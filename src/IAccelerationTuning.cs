/// <summary>
/// Read-write acceleration values kept separately for light and heavy variants.
/// </summary>
interface IAccelerationTuning
{
    float accelerationLight
    {
        get;
        set;
    }

    float accelerationHeavy
    {
        get;
        set;
    }
}
