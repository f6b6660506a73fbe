/// <summary>
/// Camera or keyboard control; Count equals two, the number of real kinds.
/// </summary>
public enum ControlType
{
    CameraControl,
    KeyboardControl,
    Count
}
