// Stand-in for the Svelto framework (Svelto.Command): builds commands and injects them from the container. Written from the calls in src/.
using System;
using System.Reflection;
using Svelto.IoC;

namespace Svelto.Command
{
    /// <summary>
    /// Each Build creates a fresh command through its constructor (constructor parameters are
    /// resolved from the container) and then fills its [Inject] members from the container.
    /// </summary>
    public class CommandFactory : ICommandFactory
    {
        readonly IContainer _container;

        public CommandFactory(IContainer container)
        {
            _container = container;
        }

        public T Build<T>()
        {
            var command = (T) TypeActivator.CreateInstance(typeof(T), ResolveParameter);
            return _container != null ? _container.Inject(command) : command;
        }

        object ResolveParameter(Type type)
        {
            if (_container == null)
                throw new InvalidOperationException("Svelto.Command: no container to resolve " + type.FullName);
            var container = _container as IoCContainer;
            if (container != null)
                return container.Build(type);
            MethodInfo build = typeof(IContainer).GetMethod("Build").MakeGenericMethod(type);
            try
            {
                return build.Invoke(_container, null);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException ?? e).Throw();
                throw;
            }
        }
    }
}
