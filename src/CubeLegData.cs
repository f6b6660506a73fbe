/// <summary>
/// The state of a mech leg: whether it stands on ground, whether it wants the alternate state
/// (crouched) and whether it moves.
/// </summary>
internal sealed class CubeLegData
{
	public bool isGrounded;
	public bool wantsAltState;
	public bool isMoving;

	public bool IsActive()
	{
		return isMoving;
	}
}
