using UnityEngine;

/// <summary>
/// A mech leg cube: its tier, the target it follows (none until it is placed on a machine), its
/// state and its graphics.
/// </summary>
internal sealed class CubeLeg : MonoBehaviour
{
	public int tier;
	public Transform T;
	public readonly CubeLegData legData = new CubeLegData();
	public readonly CubeLegGraphics legGraphics = new CubeLegGraphics();
}
