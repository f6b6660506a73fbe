/*
 * A per-robot widget in post-battle voting: its id, press and enable events, vote count updates,
 * threshold messages, particle prefab and vote type.
 */
using Simulation.GUI;
using UnityEngine;
using Svelto.ECS;

public interface IVotingAfterBattleRobotVoteComponent
{
    int RobotWidgetID { get; }
    DispatchOnChange<bool> ButtonPressed { get; }
    DispatchOnSet<bool> ButtonEnabled { get; }
    DispatchOnSet<int> CountUpdated { get; }
    DispatchOnChange<string> ThresholdReached { get; }
    GameObject ReceiveVoteParticlePrefab { get; }
    VoteType Type { get; }
}
