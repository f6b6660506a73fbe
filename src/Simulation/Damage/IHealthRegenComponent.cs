using Svelto.ECS;

namespace Simulation.Damage
{
    /// <summary>
    /// A machine's health regen state: the delay before regen, the recovery window, the heal of the
    /// current tick, the time left in the regen cycle, the time since the last tick, and the
    /// dispatcher that tells when regen was interrupted.
    /// </summary>
    internal interface IHealthRegenComponent
    {
        float GetRegenDelay();
        void SetRegenDelay(float seconds);
        float GetRecoveryTimer();
        void SetRecoveryTimer(float seconds);
        int GetHealAmount();
        void SetHealAmount(int amount);
        float GetRegenTimeLeft();
        void SetRegenTimeLeft(float seconds);
        float GetTickTime();
        void SetTickTime(float seconds);
        DispatchOnSet<bool> GetRegenInterrupted();
    }
}
