/// <summary>
/// Exposes read-only RotorGraphics from the simulation movement rotors namespace.
/// </summary>
internal interface IRotorSource
{
  Simulation.Hardware.Movement.Rotors.RotorGraphics rotorGraphics { get; }
}
