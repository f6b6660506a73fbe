using Svelto.ServiceLayer;

/// <summary>
/// Leaves the queue and clears the player's matchmaking state on the server.
/// </summary>
internal interface ResetRequest : IServiceRequest
{
}

/// <summary>
/// Tells the server whether the player is ready.
/// </summary>
internal interface ReadyRequest : IServiceRequest<bool>, IAnswerOnComplete
{
}

/// <summary>
/// Sets the player's matchmaking status on the server.
/// </summary>
internal interface StateRequest : IServiceRequest<MatchmakingStatus>, IAnswerOnComplete
{
}

/// <summary>
/// Reads whether the player quit the last game and for how long queueing is blocked.
/// </summary>
internal interface QuitterRequest : IServiceRequest, IAnswerOnComplete<LobbyServiceLayer.QuitterInfo>
{
}

/// <summary>
/// Sends the client store to the server while queued.
/// </summary>
internal interface StatusUpdateRequest : IServiceRequest<ClientStore>
{
}

/// <summary>
/// Sends the player's shown state to the social service.
/// </summary>
internal interface UserStatusRequest : IServiceRequest<UserStatusData>, IAnswerOnComplete
{
}

/// <summary>
/// Reports the join of a battle.
/// </summary>
internal interface JoinRequestService : IServiceRequest<JoinRequest>, IAnswerOnComplete
{
}

/// <summary>
/// Invites a player into the local player's party: the invite's parameters are injected.
/// </summary>
internal interface LobbyInviteRequest : IServiceRequest<System.Collections.Generic.Dictionary<byte, object>>
{
}
