using UnityEngine;

namespace Mothership
{
	/// <summary>
	/// Keeps the cube layout root centred: Recalculate moves the root so its children's bounds are
	/// centred on the root's parent.
	/// </summary>
	internal sealed class CubeLayoutAdjuster : MonoBehaviour
	{
		internal void Recalculate()
		{
			Transform root = transform;
			if (root.childCount == 0)
			{
				root.localPosition = Vector3.zero;
				return;
			}
			Vector3 min = root.GetChild(0).localPosition;
			Vector3 max = min;
			for (int i = 1; i < root.childCount; i++)
			{
				Vector3 position = root.GetChild(i).localPosition;
				min = Vector3.Min(min, position);
				max = Vector3.Max(max, position);
			}
			Vector3 centre = (min + max) * 0.5f;
			root.localPosition = new Vector3(-centre.x, 0f, -centre.z);
		}
	}
}
