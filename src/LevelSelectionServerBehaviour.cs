using UnityEngine;

/// <summary>
/// The roots of the levels a scene holds; the level selector activates the one it is asked for.
/// </summary>
internal sealed class LevelSelectionServerBehaviour : MonoBehaviour
{
	public GameObject[] levelRoots = new GameObject[0];
}
