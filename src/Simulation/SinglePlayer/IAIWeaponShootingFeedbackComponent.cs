/*
 * Exposes a legacy Svelto Dispatcher typed with AIWeaponShootingFeedbackComponent and int for
 * pre-shot feedback.
 */
using Svelto.ECS.Legacy;

namespace Simulation.SinglePlayer
{
    public interface IAIWeaponShootingFeedbackComponent
    {
        Dispatcher<AIWeaponShootingFeedbackComponent, int> shotIsGoingToBeFired { get; }
    }
}
