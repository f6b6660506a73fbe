// Stand-in for the Svelto framework (Svelto.ServiceLayer): a cache of one value. Written from the calls in src/.
namespace Svelto.ServiceLayer
{
    /// <summary>
    /// Holds the last value stored in it.
    /// </summary>
    public sealed class CacheObject<T>
    {
        T _value;

        public void Set(T value)
        {
            _value = value;
        }
    }
}
