using UnityEngine;

/// <summary>
/// The animator that drives the sky dome.
/// </summary>
internal interface ISkyDomeSettings
{
    Animator FSM { get; }
}
