/// <summary>
/// How a target is marked: spotted by an enemy, targeted by artillery, and marked for either
/// reason.
/// </summary>
internal interface TargetingData
{
    bool IsSpotted { get; set; }
    bool IsArtilleryTarget { get; set; }
    bool IsMarked { get; set; }
}
