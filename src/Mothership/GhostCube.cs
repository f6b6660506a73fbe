using UnityEngine;

namespace Mothership
{
	/// <summary>
	/// The build mode's ghost cube: the grid cell where the next cube would go and its rotation.
	/// </summary>
	internal sealed class GhostCube : MonoBehaviour
	{
		public Int3 finalGridPos;
		public int rotation;
	}
}
