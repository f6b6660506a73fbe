/// <summary>
/// The state of a mech leg: whether it stands on ground, whether it wants the alternate state
/// (crouched) and whether it moves.
/// </summary>
internal sealed class CubeLegData
{
	public bool luh;
	public bool lug;
	public bool isMoving;

	public bool luu()
	{
		return isMoving;
	}
}
