/// <summary>
/// Read-write tuning floats kept in light and heavy pairs for steering speed, steering force
/// multiplier, lateral acceleration, time to max acceleration and brake force. Every setting has
/// both a Light and a Heavy member.
/// </summary>
interface IHandlingTuning2
{
    float steeringSpeedLight
    {
        get;
        set;
    }

    float steeringSpeedHeavy
    {
        get;
        set;
    }

    float steeringForceMultiplierLight
    {
        get;
        set;
    }

    float steeringForceMultiplierHeavy
    {
        get;
        set;
    }

    float lateralAccelerationLight
    {
        get;
        set;
    }

    float lateralAccelerationHeavy
    {
        get;
        set;
    }

    float timeToMaxAccelerationLight
    {
        get;
        set;
    }

    float timeToMaxAccelerationHeavy
    {
        get;
        set;
    }

    float brakeForceLight
    {
        get;
        set;
    }

    float brakeForceHeavy
    {
        get;
        set;
    }
}
