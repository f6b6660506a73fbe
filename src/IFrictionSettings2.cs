/// <summary>
/// Read-only friction stiffness values, one for stopped and one for moving.
/// </summary>
internal interface IFrictionSettings2
{
  float stoppedFrictionStiffness { get; }

  float movingFrictionStiffness { get; }
}
