namespace Simulation
{
	/// <summary>
	/// The time step an entity works with.
	/// </summary>
	public interface IDeltaTimeComponent
	{
		float deltaTime { get; set; }
	}
}
