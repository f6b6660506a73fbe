/*
 * A single settable integer score for an AI entity.
 */
namespace Simulation.SinglePlayer.Rewards
{
    public interface IAIScoreComponent
    {
        int score { get; set; }
    }
}
