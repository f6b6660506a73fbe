/// <summary>
/// Settable horizontal and forward axis values for AI-driven movement.
/// </summary>
public interface IAIInputMovementWrapper
{
    float horizontalAxis { get; set; }
    float forwardAxis { get; set; }
}
