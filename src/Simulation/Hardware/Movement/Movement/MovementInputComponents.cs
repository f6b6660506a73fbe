using UnityEngine;

namespace Simulation.Hardware.Movement.Movement
{
	/// <summary>
	/// The directions the camera faces.
	/// </summary>
	internal interface ICameraDirectionComponent
	{
		Vector3 forwardDirection { get; }
		Vector3 rightDirection { get; }
	}

	/// <summary>
	/// The camera's horizontal angle to the machine, in degrees.
	/// </summary>
	internal interface ICameraAngleComponent
	{
		float GetCameraHorizontalAngle();
	}

	/// <summary>
	/// The movement input in world space.
	/// </summary>
	internal interface IWorldSpaceInputComponent
	{
		Vector3 GetWorldSpace();
	}
}
