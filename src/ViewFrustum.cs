using UnityEngine;

/// <summary>
/// What a camera sees: a point is in view when it lies in front of the camera and inside its
/// viewport.
/// </summary>
internal sealed class ViewFrustum
{
	readonly Camera _camera;

	public ViewFrustum(Camera camera)
	{
		_camera = camera;
	}

	public bool IsInView(Vector3 position)
	{
		Vector3 viewportPoint = _camera.WorldToViewportPoint(position);
		return viewportPoint.z > 0f && viewportPoint.x >= 0f && viewportPoint.x <= 1f && viewportPoint.y >= 0f && viewportPoint.y <= 1f;
	}
}
