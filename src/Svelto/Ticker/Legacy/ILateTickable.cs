/*
 * Legacy tickable that receives LateTick calls with the elapsed seconds.
 */
namespace Svelto.Ticker.Legacy
{
    public interface ILateTickable : ITickableBase
    {
        void LateTick(float deltaSec);
    }
}
