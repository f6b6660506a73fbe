using Svelto.ECS.Legacy;

namespace Simulation.SinglePlayer
{
    /// <summary>
    /// Tells subscribers that an AI weapon is about to fire, with the shot's value.
    /// </summary>
    public sealed class AIWeaponShootingFeedbackComponent : IAIWeaponShootingFeedbackComponent
    {
        readonly Dispatcher<AIWeaponShootingFeedbackComponent, int> _shotIsGoingToBeFired;

        public AIWeaponShootingFeedbackComponent()
        {
            _shotIsGoingToBeFired = new Dispatcher<AIWeaponShootingFeedbackComponent, int>(this);
        }

        public Dispatcher<AIWeaponShootingFeedbackComponent, int> shotIsGoingToBeFired
        {
            get { return _shotIsGoingToBeFired; }
        }
    }
}
