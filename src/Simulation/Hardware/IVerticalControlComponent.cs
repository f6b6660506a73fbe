namespace Simulation.Hardware
{
	/// <summary>
	/// The vertical control axis of a machine.
	/// </summary>
	internal interface IVerticalControlComponent
	{
		float verticalAxis { get; set; }
	}
}
