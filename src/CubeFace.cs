/// <summary>
/// The six faces of a cube by direction, plus Other as a seventh value.
/// </summary>
public enum CubeFace
{
    Up,
    Down,
    Front,
    Back,
    Right,
    Left,
    Other
}
