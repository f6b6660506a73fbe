// Stand-in for the Svelto framework (Svelto.IoC): the dependency-injection container. Written from the calls in src/.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Svelto.IoC
{
    /// <summary>
    /// Keeps one provider per contract type. Build resolves a contract (throwing if it is not
    /// bound); Inject fills the [Inject] properties and fields of an object (any access level,
    /// inherited ones too) from the bindings, leaving unbound ones untouched, and then calls
    /// IInitialize.OnDependenciesInjected. Objects handed out by a binding are injected the first
    /// time they are handed out. An object is recorded as injected before its members are filled,
    /// so circular references between singletons resolve to the same instances without recursing.
    /// </summary>
    public class IoCContainer : IContainer
    {
        const BindingFlags MemberFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic |
                                         BindingFlags.DeclaredOnly;

        readonly Dictionary<Type, IProvider> _providers = new Dictionary<Type, IProvider>();
        readonly ConditionalWeakTable<object, object> _injected = new ConditionalWeakTable<object, object>();
        readonly HashSet<Type> _underConstruction = new HashSet<Type>();

        static readonly Dictionary<Type, MemberInfo[]> _injectableMembers = new Dictionary<Type, MemberInfo[]>();

        public IBinder<T> Bind<T>()
        {
            return new Binder<T>(this);
        }

        public void BindSelf<T>()
        {
            Bind<T>().AsSingle<T>();
        }

        public T Build<T>()
        {
            return (T) Resolve(typeof(T), null, true);
        }

        /// <summary>Non-generic Build: resolves contract from its binding; throws if it is not bound.</summary>
        public object Build(Type contract)
        {
            return Resolve(contract, null, true);
        }

        public T Inject<T>(T obj)
        {
            if (obj != null)
                InjectObject(obj);
            return obj;
        }

        /// <summary>Sets (or replaces) the provider of a contract.</summary>
        internal void Register(Type contract, IProvider provider)
        {
            if (contract == null) throw new ArgumentNullException("contract");
            if (provider == null) throw new ArgumentNullException("provider");
            _providers[contract] = provider;
        }

        /// <summary>Called once for each object the container itself creates (singles and their constructor arguments).</summary>
        protected virtual void OnInstanceGenerated(object instance)
        {
        }

        internal object CreateSingle(Type implementation)
        {
            if (!_underConstruction.Add(implementation))
                throw new InvalidOperationException("Svelto.IoC: circular constructor dependency while building " +
                                                    implementation.FullName);
            try
            {
                object instance = TypeActivator.CreateInstance(implementation, t => Resolve(t, implementation, true));
                OnInstanceGenerated(instance);
                return instance;
            }
            finally
            {
                _underConstruction.Remove(implementation);
            }
        }

        object Resolve(Type contract, Type requester, bool throwIfUnbound)
        {
            IProvider provider;
            if (!_providers.TryGetValue(contract, out provider))
            {
                if (throwIfUnbound)
                    throw new InvalidOperationException("Svelto.IoC: no binding for " + contract.FullName +
                                                        (requester != null ? " (needed by " + requester.FullName + ")" : "") +
                                                        "; bind it with Bind<" + contract.Name + ">() or BindSelf");
                return null;
            }

            object instance = provider.Create(requester);
            object marker;
            if (instance != null && !_injected.TryGetValue(instance, out marker))
                InjectObject(instance);
            return instance;
        }

        void InjectObject(object obj)
        {
            object marker;
            if (!_injected.TryGetValue(obj, out marker))
                _injected.Add(obj, null);

            Type type = obj.GetType();
            foreach (MemberInfo member in InjectableMembers(type))
            {
                var property = member as PropertyInfo;
                if (property != null)
                {
                    object value = Resolve(property.PropertyType, type, false);
                    if (value == null) continue;
                    MethodInfo setter = property.GetSetMethod(true);
                    if (setter != null)
                        setter.Invoke(obj, new[] { value });
                    else
                    {
                        FieldInfo backing = property.DeclaringType.GetField("<" + property.Name + ">k__BackingField",
                                                                            MemberFlags);
                        if (backing != null) backing.SetValue(obj, value);
                    }
                    continue;
                }

                var field = (FieldInfo) member;
                object fieldValue = Resolve(field.FieldType, type, false);
                if (fieldValue != null)
                    field.SetValue(obj, fieldValue);
            }

            var initialize = obj as IInitialize;
            if (initialize != null)
                initialize.OnDependenciesInjected();
        }

        static MemberInfo[] InjectableMembers(Type type)
        {
            MemberInfo[] members;
            lock (_injectableMembers)
                if (_injectableMembers.TryGetValue(type, out members))
                    return members;

            var list = new List<MemberInfo>();
            var seen = new HashSet<string>();
            for (Type level = type; level != null && level != typeof(object); level = level.BaseType)
            {
                foreach (PropertyInfo property in level.GetProperties(MemberFlags))
                {
                    if (property.GetIndexParameters().Length != 0) continue;
                    if (!Attribute.IsDefined(property, typeof(InjectAttribute), true)) continue;
                    MethodInfo accessor = property.GetSetMethod(true) ?? property.GetGetMethod(true);
                    bool isVirtual = accessor != null && accessor.IsVirtual && !accessor.IsFinal;
                    // an overridden property is filled once, through its most derived declaration
                    if (isVirtual && !seen.Add("P:" + property.Name)) continue;
                    list.Add(property);
                }

                foreach (FieldInfo field in level.GetFields(MemberFlags))
                    if (Attribute.IsDefined(field, typeof(InjectAttribute), true))
                        list.Add(field);
            }

            members = list.ToArray();
            lock (_injectableMembers)
                _injectableMembers[type] = members;
            return members;
        }

        sealed class Binder<TContract> : IBinder<TContract>
        {
            readonly IoCContainer _container;

            public Binder(IoCContainer container)
            {
                _container = container;
            }

            public void AsSingle<TImplementation>() where TImplementation : TContract
            {
                _container.Register(typeof(TContract), new SingleProvider(_container, typeof(TImplementation)));
            }

            public void AsInstance(TContract instance)
            {
                _container.Register(typeof(TContract), new InstanceProvider(instance));
            }

            public void ToProvider(IProvider<TContract> provider)
            {
                _container.Register(typeof(TContract), provider);
            }
        }

        sealed class SingleProvider : IProvider
        {
            readonly IoCContainer _container;
            readonly Type _implementation;
            object _instance;

            public SingleProvider(IoCContainer container, Type implementation)
            {
                _container = container;
                _implementation = implementation;
            }

            public object Create(Type containerType)
            {
                return _instance ?? (_instance = _container.CreateSingle(_implementation));
            }
        }

        sealed class InstanceProvider : IProvider
        {
            readonly object _instance;

            public InstanceProvider(object instance)
            {
                _instance = instance;
            }

            public object Create(Type containerType)
            {
                return _instance;
            }
        }
    }
}
