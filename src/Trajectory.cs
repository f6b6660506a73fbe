using UnityEngine;

/// <summary>
/// Where a projectile's flight started, how fast, and where its shooter stood then.
/// </summary>
internal interface Trajectory
{
    Vector3 GetStartPosition();
    void SetStartPosition(Vector3 position);
    Vector3 GetStartVelocity();
    Vector3 GetShooterPosition();
}
