using UnityEngine;

/// <summary>
/// The animated counter of an item label: its text, when the count starts and ends within the
/// label's animation, and the curve the count follows.
/// </summary>
internal interface IItemCounterComponent
{
    string labelText { set; }
    float startTime { get; }
    float endTime { get; }
    AnimationCurve animationCurve { get; }
}
