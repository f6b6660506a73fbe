using Simulation.Hardware;
using Simulation.SinglePlayer;

/// <summary>
/// Who owns an AI machine: player, team and machine id; the AI owns it, the local player does not.
/// </summary>
internal sealed class MachineOwnerComponent : IAIBotIdDataComponent, IMachineOwnerComponent
{
	public MachineOwnerComponent(int playerId, int teamId, int machineId)
	{
		this.playerId = playerId;
		this.teamId = teamId;
		this.machineId = machineId;
	}

	public int playerId { get; private set; }
	public int teamId { get; private set; }
	public int machineId { get; private set; }

	public bool ownedByMe { get { return false; } }
	public bool ownedByAi { get { return true; } }
	public int ownerMachineId { get { return machineId; } }
	public int ownerTeamId { get { return teamId; } }
}
