using Svelto.ECS;
using UnityEngine;

/// <summary>
/// The robot shown in a choose-robot slot: its player's name, whether it is hovered, and the
/// texture its preview renders into.
/// </summary>
internal interface IRobotDescriptionComponent
{
    DispatchOnSet<string> PlayerName { get; }
    DispatchOnSet<bool> IsHover { get; }
    DispatchOnSet<Texture> RobotTexture { get; }
}
