/// <summary>
/// Read-write floats for a total accuracy and three modifiers: crosshair, repeat firing and
/// movement.
/// </summary>
interface IAccuracyModifiers
{
    float totalAccuracy
    {
        get; set;
    }

    float crosshairAccuracyModifier
    {
        get; set;
    }

    float repeatFiringModifier
    {
        get; set;
    }

    float movementAccuracyModifier
    {
        get; set;
    }
}
