/*
 * Adapts a ContextBindings to IBindingSource by returning the type-keyed handler dictionary that
 * ContextBindings.GetHandlers gives, without copying it.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// The handlers of the context's bindings.
/// </summary>
internal sealed class ContextBindingsSource : IBindingSource
{
    readonly ContextBindings _contextBindings;

    public ContextBindingsSource(ContextBindings contextBindings)
    {
        _contextBindings = contextBindings;
    }

    public Dictionary<Type, IFriendInviteHandler> GetHandlers()
    {
        return _contextBindings.GetHandlers();
    }
}
