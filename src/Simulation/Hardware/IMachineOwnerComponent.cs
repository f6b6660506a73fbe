namespace Simulation.Hardware
{
	/// <summary>
	/// Who owns a machine: the local player, the AI, and the owning machine's id.
	/// </summary>
	internal interface IMachineOwnerComponent
	{
		bool ownedByMe { get; }
		bool ownedByAi { get; }
		int ownerMachineId { get; }
	}
}
