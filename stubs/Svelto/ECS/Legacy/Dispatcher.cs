// Stand-in for the Svelto framework (Svelto.ECS.Legacy): an event with a fixed sender. Written from the calls in src/.
using System;

namespace Svelto.ECS.Legacy
{
    /// <summary>Dispatch calls every subscriber with (sender, value).</summary>
    public class Dispatcher<S, T>
    {
        readonly S _sender;

        public Dispatcher(S sender)
        {
            _sender = sender;
        }

        public event Action<S, T> subscribers;

        public void Dispatch(ref T value)
        {
            var handler = subscribers;
            if (handler != null) handler(_sender, value);
        }

        public void Dispatch(T value)
        {
            Dispatch(ref value);
        }
    }

    /// <summary>src/ names this one in signatures only and calls none of its members.</summary>
    public class Dispatcher<S>
    {
    }
}
