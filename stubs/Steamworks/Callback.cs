// Stand-in for the platform library (Steamworks): a handler for one kind of platform callback. The platform is not running, so none is ever delivered.
namespace Steamworks
{
    /// <summary>A handler for callbacks of type T. The platform is not running, so the handler is never called.</summary>
    public sealed class Callback<T> where T : struct
    {
        public delegate void DispatchDelegate(T param);

        readonly DispatchDelegate _func;

        Callback(DispatchDelegate func)
        {
            _func = func;
        }

        public static Callback<T> Create(DispatchDelegate func)
        {
            return new Callback<T>(func);
        }
    }
}
