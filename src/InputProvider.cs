using Svelto.Ticker.Legacy;

using UnityEngine;

/// <summary>
/// Camera-relative steering input, read from the main camera every tick: the camera's forwards
/// and strafe directions flattened onto the ground plane, and how far (in degrees) the camera's
/// heading turned since the last tick, negative when it turned right.
/// </summary>
internal sealed class InputProvider : ITickable
{
    Vector3 _forwardsDirection = Vector3.forward;
    Vector3 _strafeDirection = Vector3.right;
    Vector3 _lastHeading;
    float _rotateInput;

    public void Tick(float deltaSec)
    {
        Camera camera = Camera.main;
        if (camera == null)
        {
            _rotateInput = 0f;
            return;
        }
        Transform view = camera.transform;
        _forwardsDirection = Vector3.ProjectOnPlane(view.forward, Vector3.up).normalized;
        _strafeDirection = Vector3.ProjectOnPlane(view.right, Vector3.up).normalized;
        _rotateInput = _lastHeading == Vector3.zero ? 0f : Vector3.SignedAngle(_forwardsDirection, _lastHeading, Vector3.up);
        _lastHeading = _forwardsDirection;
    }

    /// <summary>
    /// True while a main camera exists, so steering follows it.
    /// </summary>
    public bool hasMainCamera()
    {
        return Camera.main != null;
    }

    public bool ownedAndIsArmourTanking()
    {
        return hasMainCamera();
    }

    /// <summary>
    /// True while the camera's heading is turning, so anchored feet let go.
    /// </summary>
    public bool isCameraTurning()
    {
        return _rotateInput != 0f;
    }

    public Vector3 forwardsDirection()
    {
        return _forwardsDirection;
    }

    public Vector3 strafeDirection()
    {
        return _strafeDirection;
    }

    public float rotateInput()
    {
        return _rotateInput;
    }

    /// <summary>
    /// True when the heading turned by more than the threshold (degrees).
    /// </summary>
    public bool isWithinThreshold(float threshold)
    {
        return Mathf.Abs(_rotateInput) > threshold;
    }

    public Vector3 getFlatCameraForward()
    {
        return forwardsDirection();
    }

    public Vector3 getFlatCameraRight()
    {
        return strafeDirection();
    }

    public float getCameraTurnAngle()
    {
        return rotateInput();
    }

    public bool hasTurnedMoreThan(float threshold)
    {
        return isWithinThreshold(threshold);
    }
}
