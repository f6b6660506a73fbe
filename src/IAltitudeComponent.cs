/// <summary>
/// An entity's altitude.
/// </summary>
internal interface IAltitudeComponent
{
    float GetAltitude();
}
