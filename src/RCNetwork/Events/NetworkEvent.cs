namespace RCNetwork.Events
{
    /// <summary>
    /// The codes of the network events a client sends to and receives from the game server.
    /// </summary>
    internal enum NetworkEvent
    {
        BroadcastLoadingProgress,
        ClientUnregistered,
        EnemySpotted,
        FireMiss,
        FireWeaponEffect,
        LockOnNotification,
        RequestCapturePoints,
        SetClientPing,
        Taunt,
        UpdateVotingAfterBattle,
        // Sent by the game server: each runs the command registered for it.
        Ability,
        ApplyPresentation,
        Dispatch,
        DispatchRequest,
        ForwardMessage,
        JoinParty,
        MachineDestroyed,
        RequestDispatch,
        SpawnBases,
        TargetDetected,
        ToggleState,
        // Sent by the game server to the engines that report them: a machine's damage state and
        // a team base's capture progress.
        MachineDamaged,
        CaptureProgress,
    }
}
