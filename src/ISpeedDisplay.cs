/// <summary>
/// Write-only float setting the 3D speed value a display shows.
/// </summary>
internal interface ISpeedDisplay
{
  float displayedSpeed3d { set; }
}
