using UnityEngine;

namespace Simulation.SinglePlayer
{
    /// <summary>
    /// Where an AI agent is and how it moves: its rigidbody, position, forward direction, horizontal
    /// radius and local bounds (min and max corners).
    /// </summary>
    internal interface IAIGameObjectMovementDataComponent
    {
        Rigidbody rigidBody { get; }
        Vector3 position { get; }
        Vector3 forward { get; }
        float horizontalRadius { get; }
        Vector3[] minmax { get; }
    }
}
