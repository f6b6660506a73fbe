namespace Simulation.Hardware
{
	/// <summary>
	/// Who owns a machine: the local player, the AI, the owning machine's id and the owner's
	/// team.
	/// </summary>
	internal interface IMachineOwnerComponent
	{
		bool ownedByMe { get; }
		bool ownedByAi { get; }
		int ownerMachineId { get; }
		int ownerTeamId { get; }
	}
}
