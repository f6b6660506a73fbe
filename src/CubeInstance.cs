using UnityEngine;

/// <summary>
/// Marks a cube's game object and carries the mass its info panel shows.
/// </summary>
internal sealed class CubeInstance : MonoBehaviour
{
	[SerializeField]
	float displayedMass;

	public float DisplayedMass
	{
		get { return displayedMass; }
	}
}
