/// <summary>
/// The movement input of one frame: the two axes and the held movement keys.
/// </summary>
internal sealed class DataDefinition
{
    public float horizontalAxis;
    public float forwardAxis;
    public bool moveUpwards;
    public bool moveDown;
    public bool strafeLeft;
    public bool strafeRight;
}
