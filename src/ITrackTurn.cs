/// <summary>
/// Holds a single read-write float trackTurnSpeed value for implementers.
/// </summary>
internal interface ITrackTurn
{
  float trackTurnSpeed { get; set; }
}
