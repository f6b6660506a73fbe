/// <summary>
/// The animation state of a mech leg's graphics: whether it is stepping and whether the step has
/// landed.
/// </summary>
internal sealed class CubeLegGraphics
{
	public bool isStepping;
	public bool stepLanded;
}
