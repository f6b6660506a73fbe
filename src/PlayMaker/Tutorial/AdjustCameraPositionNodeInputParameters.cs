using UnityEngine;

namespace PlayMaker.Tutorial
{
	/// <summary>
	/// Inputs of the node that moves the camera: its position (0) and the point it looks at (1).
	/// </summary>
	internal sealed class AdjustCameraPositionNodeInputParameters : NodeInputParameters
	{
		public AdjustCameraPositionNodeInputParameters(Vector3 position, Vector3 lookAt) : base(position, lookAt)
		{
		}
	}
}
