using System;
using System.Collections.Generic;

/// <summary>
/// The handlers of the context's bindings.
/// </summary>
internal sealed class fun : IBindingSource
{
    readonly ContextBindings _contextBindings;

    public fun(ContextBindings contextBindings)
    {
        _contextBindings = contextBindings;
    }

    public Dictionary<Type, IFriendInviteHandler> GetHandlers()
    {
        return _contextBindings.GetHandlers();
    }
}
