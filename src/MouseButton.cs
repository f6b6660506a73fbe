/// <summary>
/// Mouse buttons numbered 0 for left, 1 for right and 2 for middle.
/// </summary>
public enum MouseButton
{
    LEFT = 0,
    RIGHT = 1,
    MIDDLE = 2
}
