using System;

/// <summary>
/// Tells its listeners of each player given a team or spawned: the player's name and id, whether
/// it is the local player and whether it is on the local team.
/// </summary>
internal sealed class EventBroadcasterService
{
    Action<string, int, bool, bool> _teamAssignmentListeners = delegate { };

    public void RegisterTeamAssignmentListener(Action<string, int, bool, bool> listener)
    {
        _teamAssignmentListeners += listener;
    }

    public void UnregisterTeamAssignmentListener(Action<string, int, bool, bool> listener)
    {
        _teamAssignmentListeners -= listener;
    }

    public void AddTeamAssignmentListener(Action<string, int, bool, bool> listener)
    {
        RegisterTeamAssignmentListener(listener);
    }

    public void Broadcast(string playerName, int playerId, bool isMe, bool isMyTeam)
    {
        _teamAssignmentListeners(playerName, playerId, isMe, isMyTeam);
    }

    public void BroadcastPlayerSpawned(string playerName, int playerId, bool isMe, bool isMyTeam)
    {
        Broadcast(playerName, playerId, isMe, isMyTeam);
    }
}
