// Stand-in for the Svelto framework (Svelto.ServiceLayer): maps request interfaces to the classes that implement them. Written from the calls in src/.
using System;
using System.Collections.Generic;
using Svelto.IoC;

namespace Svelto.ServiceLayer
{
    /// <summary>
    /// A derived factory registers its mapping with AddRelation&lt;IFoo, Foo&gt;(); Create&lt;IFoo&gt;()
    /// then returns a new Foo each time. A concrete request class that has no relation is built
    /// as itself; an unmapped interface or abstract type throws.
    /// </summary>
    public class ServiceRequestFactory : IServiceRequestFactory
    {
        readonly Dictionary<Type, Type> _relations = new Dictionary<Type, Type>();

        protected void AddRelation<TRequestInterface, TRequestClass>() where TRequestClass : TRequestInterface
        {
            AddRelation(typeof(TRequestInterface), typeof(TRequestClass));
        }

        void AddRelation(Type requestInterface, Type requestClass)
        {
            if (requestInterface == null) throw new ArgumentNullException("requestInterface");
            if (requestClass == null) throw new ArgumentNullException("requestClass");
            if (!requestInterface.IsAssignableFrom(requestClass))
                throw new ArgumentException("Svelto.ServiceLayer: " + requestClass.FullName + " does not implement " +
                                            requestInterface.FullName);
            _relations[requestInterface] = requestClass;
        }

        public TRequest Create<TRequest>()
        {
            Type requestClass;
            if (!_relations.TryGetValue(typeof(TRequest), out requestClass))
            {
                if (typeof(TRequest).IsInterface || typeof(TRequest).IsAbstract)
                    throw new InvalidOperationException("Svelto.ServiceLayer: no request class registered for " +
                                                        typeof(TRequest).FullName);
                requestClass = typeof(TRequest);
            }

            return (TRequest) TypeActivator.CreateInstance(requestClass);
        }

        public TRequest Create<TRequest, TDependency>(TDependency dependency)
        {
            TRequest request = Create<TRequest>();
            var injectable = request as IServiceRequest<TDependency>;
            if (injectable == null)
                throw new InvalidOperationException("Svelto.ServiceLayer: " + request.GetType().FullName +
                                                    " does not take a dependency of type " + typeof(TDependency).FullName);
            injectable.Inject(dependency);
            return request;
        }
    }
}
