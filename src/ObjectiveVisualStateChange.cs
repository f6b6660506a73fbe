/// <summary>
/// A new fill level for one capture objective.
/// </summary>
internal struct ObjectiveVisualStateChange
{
    public int captureObjectiveEntityViewComponent;
    public float capturePointFillAmount;
    public float capturePointMaxFillAmount;
}
