namespace Svleto.ServiceLayer
{
    /// <summary>
    /// Holds the last value stored in it.
    /// </summary>
    internal sealed class CacheObject<T>
    {
        T _value;

        public void Set(T value)
        {
            _value = value;
        }
    }
}
