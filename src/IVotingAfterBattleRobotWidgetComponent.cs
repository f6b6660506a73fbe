using Svelto.ECS;

/// <summary>
/// A robot widget on the after-battle pedestal: its place, whose robot it shows, and whether its
/// show animation has ended.
/// </summary>
internal interface IVotingAfterBattleRobotWidgetComponent
{
    int PedestalPosition { get; }
    DispatchOnSet<bool> Active { get; }
    DispatchOnSet<string> PlayerName { get; }
    DispatchOnSet<string> DisplayName { get; }
    DispatchOnSet<int> NumPlayersOnPedestal { get; }
    DispatchOnSet<bool> IsMe { get; }
    DispatchOnSet<bool> IsMyTeam { get; }
    DispatchOnSet<string> ThresholdUpdated { get; }
    DispatchOnSet<bool> ShowAnimationEnded { get; }
}
