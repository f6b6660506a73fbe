/// <summary>
/// Read-write float teleport time, camera time and camera delay settings.
/// </summary>
internal interface ITimingSettings
{
  float teleportTime { get; set; }

  float cameraTime { get; set; }

  float cameraDelay { get; set; }
}
