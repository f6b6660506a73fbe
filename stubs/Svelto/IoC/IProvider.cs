// Stand-in for the Svelto framework (Svelto.IoC): object providers used by IBinder.ToProvider. Written from the calls in src/.
using System;

namespace Svelto.IoC
{
    /// <summary>Creates the object handed out for a binding. containerType is the type that asked (the object being injected), or null for a direct Build.</summary>
    public interface IProvider
    {
        object Create(Type containerType);
    }

    public interface IProvider<T> : IProvider
    {
    }
}
