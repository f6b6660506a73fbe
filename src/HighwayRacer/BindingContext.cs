using System;
using System.Collections.Generic;

namespace HighwayRacer
{
    /// <summary>
    /// Holds one handler per listener type, and the implementation type bound to each view
    /// interface.
    /// </summary>
    internal abstract class BindingContext
    {
        readonly Dictionary<Type, IFriendInviteHandler> _handlers = new Dictionary<Type, IFriendInviteHandler>();
        readonly Dictionary<Type, Type> _bindings = new Dictionary<Type, Type>();

        public Dictionary<Type, IFriendInviteHandler> GetHandlers()
        {
            return _handlers;
        }

        /// <summary>
        /// Registers a new THandler as the handler of the TListener events, which carry TData.
        /// </summary>
        protected void Bind<TListener, THandler, TData>() where TListener : IEventListenerWithData<TData> where THandler : IFriendInviteHandler, TListener, new()
        {
            _handlers[typeof(TListener)] = new THandler();
        }

        /// <summary>
        /// Registers a new THandler as the handler of the TListener events, which carry two values.
        /// </summary>
        protected void Bind<TListener, THandler, TData1, TData2>() where TListener : IEventListenerWithTwoData<TData1, TData2> where THandler : IFriendInviteHandler, TListener, new()
        {
            _handlers[typeof(TListener)] = new THandler();
        }

        protected void Bind<TInterface, TImplementation>() where TImplementation : TInterface
        {
            _bindings[typeof(TInterface)] = typeof(TImplementation);
        }
    }
}
