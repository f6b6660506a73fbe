/// <summary>
/// Holds settable pending force and pending velocity-change force vectors for implementers.
/// </summary>
internal interface IForceState
{
  UnityEngine.Vector3 pendingForce { get; set; }

  UnityEngine.Vector3 pendingVelocityChangeForce { get; set; }
}
