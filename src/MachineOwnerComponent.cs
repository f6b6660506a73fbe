using Simulation.SinglePlayer;

/// <summary>
/// Who owns a machine: player, team and machine id.
/// </summary>
internal sealed class MachineOwnerComponent : IAIBotIdDataComponent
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
}
