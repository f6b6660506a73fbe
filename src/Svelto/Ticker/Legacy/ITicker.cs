/*
 * Adds and removes tickables of any kind that derives from ITickableBase.
 */
namespace Svelto.Ticker.Legacy
{
    public interface ITicker
    {
        void Add(ITickableBase tickable);
        void Remove(ITickableBase tickable);
    }
}
