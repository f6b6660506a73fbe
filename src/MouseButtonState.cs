/// <summary>
/// Mouse button states, from up and down to clicks and drag.
/// </summary>
public enum MouseButtonState
{
    UP = 0,
    DOWN = 1,
    CLICK = 2,
    DOUBLE_CLICK = 3,
    DRAG = 4
}
