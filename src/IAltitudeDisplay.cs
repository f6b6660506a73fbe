/// <summary>
/// Write-only: callers push the altitude and cannot read it back.
/// </summary>
internal interface IAltitudeDisplay
{
  float displayedAltitude3d { set; }
}
