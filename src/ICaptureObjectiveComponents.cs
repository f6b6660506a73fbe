using UnityEngine;

/// <summary>
/// The particle systems of a capture objective: those tinted on capture, and the one tinted per
/// segment.
/// </summary>
internal interface ICaptureParticleSystems
{
    ParticleSystem[] captureParticleSystem { get; }
    ParticleSystem segmentParticleSystem { get; }
}

/// <summary>
/// The prop of a capture objective and the material sets it swaps between.
/// </summary>
internal interface ICapturePropModel
{
    Renderer propRenderer { get; }
    Material[] bluMaterials { get; }
    Material[] redMaterials { get; }
}
