// Stand-in for the Svelto framework (Svelto.IoC): builds objects through their constructors for the container. Written from the calls in src/.
using System;
using System.Linq;
using System.Reflection;

namespace Svelto.IoC
{
    /// <summary>
    /// Creates an instance of a concrete type: the parameterless constructor (any access level) if
    /// there is one, otherwise the constructor with the fewest parameters, each parameter resolved
    /// through the given resolver. Engine components (UnityEngine.Component kinds) cannot be
    /// constructed; they are added to a new GameObject named after the type instead.
    /// </summary>
    public static class TypeActivator
    {
        const BindingFlags CtorFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static object CreateInstance(Type type, Func<Type, object> resolveParameter = null)
        {
            if (type == null) throw new ArgumentNullException("type");
            if (type.IsInterface || type.IsAbstract)
                throw new InvalidOperationException("Svelto.IoC: cannot build " + type.FullName +
                                                    ": it is an interface or an abstract class; bind it to a concrete class");
            if (type.ContainsGenericParameters)
                throw new InvalidOperationException("Svelto.IoC: cannot build the open generic type " + type.FullName);

            if (typeof(UnityEngine.Component).IsAssignableFrom(type))
            {
                var go = new UnityEngine.GameObject(type.Name);
                return go.AddComponent(type);
            }

            if (type.IsValueType)
                return Activator.CreateInstance(type);

            var parameterless = type.GetConstructor(CtorFlags, null, Type.EmptyTypes, null);
            try
            {
                if (parameterless != null)
                    return parameterless.Invoke(null);

                var ctor = type.GetConstructors(CtorFlags).OrderBy(c => c.GetParameters().Length).FirstOrDefault();
                if (ctor == null)
                    throw new InvalidOperationException("Svelto.IoC: " + type.FullName + " has no constructor");

                var parameters = ctor.GetParameters();
                var args = new object[parameters.Length];
                for (int i = 0; i < parameters.Length; i++)
                {
                    if (resolveParameter == null)
                        throw new InvalidOperationException("Svelto.IoC: " + type.FullName +
                                                            " has no parameterless constructor");
                    args[i] = resolveParameter(parameters[i].ParameterType);
                }
                return ctor.Invoke(args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException ?? e).Throw();
                throw;
            }
        }
    }
}
