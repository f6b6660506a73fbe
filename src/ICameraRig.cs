/// <summary>
/// Camera rig data around a cube: an anchor transform and a settable Cube object, fixed distance,
/// height, clip and tween factors with minimum and maximum distance, settable target and smoothed
/// target positions and distances, and a switch particle system.
/// </summary>
internal interface ICameraRig
{
  UnityEngine.Transform cubeAnchor { get; }

  UnityEngine.GameObject Cube { get; set; }

  float baseCameraDistanceFactor { get; }

  float cubeHeightFactor { get; }

  float clipOffset { get; }

  float cameraTargetDistance { get; set; }

  float cameraSmoothDistance { get; set; }

  UnityEngine.Vector3 cameraTarget { get; set; }

  UnityEngine.Vector3 cameraTargetSmooth { get; set; }

  float cameraTweenSpeed { get; }

  float minimumDistance { get; }

  float maximumDistance { get; }

  UnityEngine.ParticleSystem switchParticles { get; }
}
