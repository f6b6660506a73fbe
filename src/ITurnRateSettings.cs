/// <summary>
/// Read-write maximum turn rates while moving, one for light and one for heavy.
/// </summary>
internal interface ITurnRateSettings
{
  float maxTurnRateMovingLight { get; set; }

  float maxTurnRateMovingHeavy { get; set; }
}
