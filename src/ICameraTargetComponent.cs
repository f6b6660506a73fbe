using Svelto.ECS;

/// <summary>
/// The entity the camera follows.
/// </summary>
internal interface ICameraTargetComponent
{
    DispatchOnSet<int> GetTargetId();
}
