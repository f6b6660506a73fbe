/// <summary>
/// Holds the vertical control axis as a plain settable float, with no range check.
/// </summary>
internal sealed class VerticalInputComponent : Simulation.Hardware.IVerticalControlComponent
{
    public float verticalAxis { get; set; }
}
