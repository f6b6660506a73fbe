using UnityEngine;

namespace Simulation.Hardware.Movement.Rotors
{
	/// <summary>
	/// The graphics of a rotor part; no member of it is read.
	/// </summary>
	internal sealed class RotorGraphics : MonoBehaviour
	{
	}
}
