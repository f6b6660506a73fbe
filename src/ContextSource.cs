using System;
using System.Collections.Generic;

/// <summary>
/// The handlers of the context's lobby and social events.
/// </summary>
internal sealed class ContextSource : IBindingSource
{
    readonly LobbyAndSocialEventBindingContext _contextData;

    public ContextSource(LobbyAndSocialEventBindingContext contextData)
    {
        _contextData = contextData;
    }

    public Dictionary<Type, IFriendInviteHandler> GetHandlers()
    {
        return _contextData.GetHandlers();
    }
}
