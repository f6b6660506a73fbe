/// <summary>
/// The input an AI agent drives its machine with, written by the behaviour-tree tasks.
/// </summary>
public class AIInputWrapper : IAIInputWrapper, IAIInputMovementWrapper
{
    public float horizontalAxis { get; set; }
    public float forwardAxis { get; set; }
    public bool pulseAR { get; set; }
    public float fire1 { get; set; }

    public void Reset()
    {
        horizontalAxis = 0f;
        forwardAxis = 0f;
        pulseAR = false;
        fire1 = 0f;
    }
}
