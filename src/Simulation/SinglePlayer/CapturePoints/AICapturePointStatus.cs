/*
 * AI capture point states; Neutral is 0 and therefore the default value.
 */
namespace Simulation.SinglePlayer.CapturePoints
{
    public enum AICapturePointStatus
    {
        Neutral,
        Captured,
        UnderAttack
    }
}
