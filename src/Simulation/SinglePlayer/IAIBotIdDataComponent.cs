/*
 * Read-only team, machine and player ids for an AI bot.
 */
namespace Simulation.SinglePlayer
{
    public interface IAIBotIdDataComponent
    {
        int teamId { get; }
        int machineId { get; }

        int playerId { get; }
    }
}
