// Stand-in for the Svelto framework (Svelto.IoC): the [Inject] marker. Written from the calls in src/.
using System;

namespace Svelto.IoC
{
    /// <summary>Marks a property (or field) that the container fills from its bindings when it injects the object.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class InjectAttribute : Attribute
    {
    }
}
