/*
 * Legacy tickable that receives PhysicsTick calls with the elapsed seconds.
 */
namespace Svelto.Ticker.Legacy
{
    public interface IPhysicallyTickable : ITickableBase
    {
        void PhysicsTick(float deltaSec);
    }
}
