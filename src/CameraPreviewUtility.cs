using UnityEngine;

/// <summary>
/// The orbit of one machine preview camera: it looks at the machine's centre, raised to the middle
/// of the machine's height, from the configured minimum distance, turned by the current pitch and
/// yaw. It has no configuration until one is set.
/// </summary>
internal sealed class CameraPreviewUtility
{
    internal struct CameraConfiguration
    {
        public readonly float distanceFromTargetMinimum;
        public readonly float distanceFromTargetMaximum;
        public readonly float pitchMin;
        public readonly float pitchMax;
        public readonly float zoomSpeed;
        public readonly float draggingRotationSpeed;
        public readonly float FOVAtMaxZoomOut;
        public readonly float FOVNormal;
        public readonly float distanceToNearestWall;
        public readonly float zoomLevelToBeginHuggingWall;

        public CameraConfiguration(float distanceFromTargetMinimum, float distanceFromTargetMaximum, float pitchMin, float pitchMax, float zoomSpeed, float draggingRotationSpeed, float FOVAtMaxZoomOut, float FOVNormal, float distanceToNearestWall, float zoomLevelToBeginHuggingWall)
        {
            this.distanceFromTargetMinimum = distanceFromTargetMinimum;
            this.distanceFromTargetMaximum = distanceFromTargetMaximum;
            this.pitchMin = pitchMin;
            this.pitchMax = pitchMax;
            this.zoomSpeed = zoomSpeed;
            this.draggingRotationSpeed = draggingRotationSpeed;
            this.FOVAtMaxZoomOut = FOVAtMaxZoomOut;
            this.FOVNormal = FOVNormal;
            this.distanceToNearestWall = distanceToNearestWall;
            this.zoomLevelToBeginHuggingWall = zoomLevelToBeginHuggingWall;
        }
    }

    CameraConfiguration? _config;
    Vector3 _centre;
    Vector3 _machineMin;
    Vector3 _machineMax;
    float _pitch;
    float _yaw;

    public void SetCentre(Vector3 centre)
    {
        _centre = centre;
    }

    public void SetMachineSize(Vector3 min, Vector3 max)
    {
        _machineMin = min;
        _machineMax = max;
    }

    public void SetConfig(CameraConfiguration config)
    {
        _config = config;
    }

    public CameraConfiguration? GetConfig()
    {
        return _config;
    }

    public float GetCurrentPitch()
    {
        return _pitch;
    }

    public void SetCurrentPitch(float pitch)
    {
        _pitch = pitch;
    }

    public float GetCurrentYaw()
    {
        return _yaw;
    }

    public void SetCurrentYaw(float yaw)
    {
        _yaw = yaw;
    }

    public Vector3 CalculateCameraTarget()
    {
        return new Vector3(_centre.x, (_machineMin.y + _machineMax.y) * 0.5f, _centre.z);
    }

    /// <summary>
    /// Throws InvalidOperationException while no configuration is set.
    /// </summary>
    public void RecalculateCameraPosition(Camera camera, out Vector3 position)
    {
        Quaternion orbit = Quaternion.Euler(_pitch, _yaw, 0f);
        position = CalculateCameraTarget() + orbit * (Vector3.back * _config.Value.distanceFromTargetMinimum);
    }

    /// <summary>
    /// At the minimum distance the camera uses the normal field of view.
    /// </summary>
    public void UpdateCameraFOV(Camera camera, bool immediate)
    {
        camera.fieldOfView = _config.Value.FOVNormal;
    }
}
