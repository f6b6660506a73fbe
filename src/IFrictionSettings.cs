/// <summary>
/// Read-only friction stiffness values for stopped and moving states.
/// </summary>
interface IFrictionSettings
{
    float stoppedFrictionStiffness { get; }
    float movingFrictionStiffness { get; }
}
