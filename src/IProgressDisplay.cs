/// <summary>
/// Read-write progress ratio float with a write-only progress text string.
/// </summary>
internal interface IProgressDisplay
{
  float progressRatio { get; set; }

  string progressText { set; }
}
