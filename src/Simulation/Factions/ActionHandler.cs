using System;

namespace Simulation.Factions
{
    /// <summary>
    /// Passes command values on to the hit listeners or the move listeners.
    /// </summary>
    internal sealed class ActionHandler
    {
        public event Action<float> hit;
        public event Action<float> move;

        public void DispatchToHit(float value)
        {
            if (hit != null)
                hit(value);
        }

        public void DispatchToMove(float value)
        {
            if (move != null)
                move(value);
        }
    }
}
