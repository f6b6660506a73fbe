using UnityEngine;

namespace Simulation.Hardware.Movement.Hovers
{
	/// <summary>
	/// A machine's movement input: x strafe or turn, y climb, z forwards, w strafe in the compass
	/// control style.
	/// </summary>
	internal sealed class ControlVectors : MonoBehaviour
	{
		Vector4 _inputVector;

		internal Vector4 GetInputVector()
		{
			return _inputVector;
		}
	}
}
