/// <summary>
/// The spot range for each map visibility band.
/// </summary>
internal interface SpotRangeSettings
{
    float goodVisibilitySpotRange { get; }
    float poorVisibilitySpotRange { get; }
    float veryPoorVisibilitySpotRange { get; }
}
