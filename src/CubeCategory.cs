/// <summary>
/// Broad kind of a cube, from chassis to cosmetic, with None at zero.
/// </summary>
public enum CubeCategory
{
    None = 0,
    Chassis = 1,
    Driving = 2,
    Special = 3,
    Hardware = 4,
    Cosmetic = 5,
}
