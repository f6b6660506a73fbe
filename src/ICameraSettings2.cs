/*
 * Read-only camera pitch and distance, durations with AnimationCurves for position and rotation,
 * and a SimulationCamera control script.
 */
using UnityEngine;

interface ICameraSettings2
{
    float pitch { get; }
    float distance { get; }

    float positionDuration { get; }

    AnimationCurve positionCurve { get; }

    float rotationDuration { get; }

    AnimationCurve rotationCurve { get; }

    Simulation.SimulationCamera controlScript { get; }
}
