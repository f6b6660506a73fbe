/*
 * Legacy tickable that receives Tick calls with the elapsed seconds.
 */
namespace Svelto.Ticker.Legacy
{
    public interface ITickable : ITickableBase
    {
        void Tick(float deltaSec);
    }
}
