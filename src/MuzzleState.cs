/// <summary>
/// The state of a weapon muzzle.
/// </summary>
internal sealed class MuzzleState
{
}
