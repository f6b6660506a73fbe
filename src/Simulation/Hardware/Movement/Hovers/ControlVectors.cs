using UnityEngine;

namespace Simulation.Hardware.Movement.Hovers
{
	/// <summary>
	/// A machine's movement input: x strafe or turn, y climb, z forwards, w strafe in the compass
	/// control style, taken from the movement input of the frame that the machine's input device
	/// fills (axes as they are, held keys as 1 or -1).
	/// </summary>
	internal sealed class ControlVectors : MonoBehaviour, IInputComponent, IDefinitionProvider
	{
		readonly DataDefinition _definition = new DataDefinition();
		Vector4 _inputVector;

		public DataDefinition GetDefinition()
		{
			return _definition;
		}

		public Vector4 GetInputVector()
		{
			_inputVector.x = _definition.horizontalAxis;
			_inputVector.y = _definition.moveUpwards ? 1f : (_definition.moveDown ? -1f : 0f);
			_inputVector.z = _definition.forwardAxis;
			_inputVector.w = _definition.strafeLeft ? 1f : (_definition.strafeRight ? -1f : 0f);
			return _inputVector;
		}
	}
}
